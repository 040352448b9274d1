// Stand-in for the Google Analytics plug-in's GoogleAnalytics, not the plug-in itself: screens
// are printed, nothing is sent.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake ()
	{
		instance = this;
	}

	public void LogScreen (string title)
	{
		Debug.Log ("Analytics screen: " + title);
	}
}
