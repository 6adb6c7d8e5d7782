// Stand-in for the AdMob Android plug-in (AdMobAndroid, AdMobAndroidManager): shows no ad and reaches no
// network; logs each call and answers an interstitial request through the manager's events.
using System;
using UnityEngine;

public enum AdMobAndroidAd { smartBanner }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroidManager
{
#pragma warning disable 67 // the events nothing raises here
	public static event Action dismissingScreenEvent, leavingApplicationEvent, presentingScreenEvent, receivedAdEvent,
		interstitialDismissingScreenEvent, interstitialLeavingApplicationEvent, interstitialPresentingScreenEvent, interstitialReceivedAdEvent;
	public static event Action<string> failedToReceiveAdEvent, interstitialFailedToReceiveAdEvent;
#pragma warning restore 67

	internal static void interstitialLoaded(string error)
	{
		if (error == null)
			interstitialReceivedAdEvent?.Invoke();
		else
			interstitialFailedToReceiveAdEvent?.Invoke(error);
	}
}

public static class AdMobAndroid
{
	// the error the next interstitial request fails with; null loads one
	public static string interstitialError;
	static bool interstitialReady;

	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Debug.Log("AdMob banner " + adUnitId + " " + type + " " + placement);
	}

	public static void requestInterstital(string adUnitId)
	{
		Debug.Log("AdMob interstitial requested " + adUnitId);
		interstitialReady = interstitialError == null;
		AdMobAndroidManager.interstitialLoaded(interstitialError);
	}

	public static bool isInterstitalReady() { return interstitialReady; }

	public static void displayInterstital()
	{
		Debug.Log("AdMob interstitial shown");
		interstitialReady = false;
	}
}
