// Stand-ins for the Chartboost and Samsung ad plug-ins, which are not on these machines: showing
// an interstitial prints that it was shown, and it is closed at once (the stand-ins' own events).
using System;
using UnityEngine;

public static class ChartboostAndroid
{
	public static Action interstitialClosed;

	public static void showInterstitial(string location)
	{
		Debug.Log("Chartboost interstitial shown at " + (location ?? "default"));
		if (interstitialClosed != null) interstitialClosed();
	}
}

public class SamsungAd
{
	static SamsungAd ad = new SamsungAd();
	public static Action interstitialClosed;

	public static SamsungAd Instance() { return ad; }

	public void LoadInterstitialAd()
	{
		Debug.Log("Samsung interstitial shown");
		if (interstitialClosed != null) interstitialClosed();
	}
}
