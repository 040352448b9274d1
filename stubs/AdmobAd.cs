// Stand-in for the AdMob plug-in's AdmobAd, not the plug-in itself: an interstitial is only a
// flag, and showing it prints a line.
using System;

public class AdmobAd
{
	static AdmobAd instance;
	bool loaded;

	public static AdmobAd Instance ()
	{
		return instance ?? (instance = new AdmobAd ());
	}

	public void LoadInterstitialAd (bool testAd)
	{
		loaded = true;
	}

	public void ShowInterstitialAd ()
	{
		Console.WriteLine (loaded ? "AdMob interstitial shown" : "AdMob: no interstitial loaded");
		loaded = false;
	}
}
