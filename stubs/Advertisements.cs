// Stand-in for the Unity Ads service (UnityEngine.Advertisements), not the service itself: no ad
// is fetched; Show prints what would be shown and reports it as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static bool initialized;

		public static bool isSupported { get { return true; } }

		public static void Initialize (string gameId, bool testMode) { initialized = true; }
		public static bool isReady () { return initialized; }
		public static bool isReady (string placementId) { return initialized; }
		public static void Show () { Show (null, null); }

		public static void Show (string placementId, ShowOptions options)
		{
			Console.WriteLine ("Unity ad shown" + (placementId == null ? "" : ": " + placementId));
			options?.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
