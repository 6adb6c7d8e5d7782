/*
 * Keeps one persistent ad manager that sets up several ad networks at startup and rotates among
 * them when an interstitial is asked for. Instance finds or creates the component and keeps it
 * alive across scene loads. When isFree is set, Start initializes Unity Ads, schedules a
 * notification through an Android Java class, subscribes to AdMob events, creates a bottom banner
 * and initializes Playhaven, then polls until Unity Ads is ready or the timeout passes.
 * showInterstitial advances a shared static counter, calls showAdmob and alternates between
 * Playhaven and Unity Ads, and failures from Unity Ads, Playhaven and AdMob interstitials fall
 * back to a Chartboost interstitial.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour
{
		/// <summary>
		/// Static, so the alternation in showInterstitial carries on across instances and scene
		/// loads; it is only ever incremented.
		/// </summary>
		public static int counter = 0;

	#region SINGLETON
	/// <summary>
	/// Reuses an Ads component already in the scene and renames its object, or creates a new
	/// "Admanager" object. Either way it is marked DontDestroyOnLoad. Unity's bool conversion
	/// treats a destroyed instance as missing, so one is looked up again.
	/// </summary>
	public static Ads Instance
	{
		get
		{
			if(!_instance)
			{
				_instance = FindObjectOfType(typeof( Ads )) as Ads;

				if (!_instance)
				{
					var admanager = new GameObject("Admanager");
					_instance = admanager.AddComponent<Ads>();
				}
				else _instance.gameObject.name = "Admanager";
				
				DontDestroyOnLoad(_instance.gameObject);
			}
			return _instance;
		}
	}
	private float _startTime;
	public static Ads _instance;
	#endregion   
		
	#region FROM UNITY ADS
	private static Action<ShowResult> al;
	
	#endregion


	/// <summary>
	/// Gates all setup in Start and every interstitial in showInterstitial.
	/// </summary>
	private bool isFree = true;

	//Playhaven keys

	private string PHandroidAppToken = "YOUR_PLAYHAVEN_ANDROID_TOKEN";
	private string PHandroidAppSecret = "YOUR_PLAYHAVEN_ANDROID_SECRET";
	
	private string PHiosAppToken = "YOUR_PLAYHAVEN_IOS_TOKEN";
	private string PHiosAppSecret = "YOUR_PLAYHAVEN_IOS_SECRET";

	//AdMob keys
	private string admobAndroidBanner = "YOUR_ADMOB_ANDROID_BANNER_ID";
	internal string admobAndroidInter = "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";

	//IDs

	private string UnityAndroidAdID = "YOUR_UNITY_ADS_ANDROID_ID";
	private string UnityiOSAdID = "YOUR_UNITY_ADS_IOS_ID";

	/// <summary>
	/// With 15 and a one-second wait between checks, Start checks readiness roughly fifteen times
	/// before giving up.
	/// </summary>
	private float timeout = 15.0f;
	private float _yieldTime = 1.0f;
	
	/// <summary>
	/// Runs as a coroutine so the readiness poll can wait between checks without blocking frames.
	/// </summary>
	IEnumerator Start ()
		{
		_startTime = Time.timeSinceLevelLoad;

		Chartboost.cacheMoreApps(CBLocation.Default);
        
		if (isFree)
		{

        if (Advertisement.isSupported)
        {
            // Precaching is enabled before initialization so ads can load ahead of being shown.
            Advertisement.allowPrecache = true;
            Advertisement.Initialize(UnityAndroidAdID, false);
        }
        //start notifications
        using (AndroidJavaClass ajc = new AndroidJavaClass(
        "com.zeljkosassets.notifications.Notifier"))
        ajc.CallStatic("sendNotification", new object[] { "Rider Run 3D", "Rider Run 3D", "Love Rider Run. Let's Play Rider Run 3D ", 172800 });
        Chartboost.cacheMoreApps(CBLocation.Default);

	        // Because these subscriptions sit inside the isFree branch, the AdMob callbacks below,
	        // including interstitial display and the Chartboost fallback, only fire after Start
	        // takes that branch.
	        AdMobAndroidManager.dismissingScreenEvent += dismissingScreenEvent;
		AdMobAndroidManager.failedToReceiveAdEvent += failedToReceiveAdEvent;
		AdMobAndroidManager.leavingApplicationEvent += leavingApplicationEvent;
		AdMobAndroidManager.presentingScreenEvent += presentingScreenEvent;
		AdMobAndroidManager.receivedAdEvent += receivedAdEvent;
		AdMobAndroidManager.interstitialDismissingScreenEvent += interstitialDismissingScreenEvent;
		AdMobAndroidManager.interstitialFailedToReceiveAdEvent += interstitialFailedToReceiveAdEvent;
		AdMobAndroidManager.interstitialLeavingApplicationEvent += interstitialLeavingApplicationEvent;
		AdMobAndroidManager.interstitialPresentingScreenEvent += interstitialPresentingScreenEvent;
		AdMobAndroidManager.interstitialReceivedAdEvent += interstitialReceivedAdEvent;
		Playhaven.contentRequestFailedEvent += contentRequestFailedEvent;

		AdMobAndroid.createBanner(admobAndroidBanner, AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);

		Playhaven.init(PHandroidAppToken, PHandroidAppSecret, null);

		while(!Advertisement.isReady())
			{
			// Example: start at 2.0 s, and at about 18 s the difference exceeds 15, so the loop
			// logs a warning and ends the coroutine.
			if (Time.timeSinceLevelLoad - _startTime > timeout)
					{
					Debug.LogWarning("Unity Ads failed to initialize in a timely manner. Ad will not be shown on load.");
					break;
					}
		        yield return new WaitForSeconds(_yieldTime);
			}
	}
}
	
	public void showUnityRewardVideo()
	{
		 // Does nothing when the zone is not ready, and no result callback is attached.
		 if (Advertisement.isReady("rewardedVideoZone"))
    		{
 			Advertisement.Show ("rewardedVideoZone");
		  	}
	}
	
	// ------------------ MANAGE ADS METHODS -------------------------

	/// <summary>
	/// Shows the interstitial.
	/// </summary>
	public void showInterstitial()
	{
		if (isFree)
		{

		// Trace: the first call makes counter 1 (odd), which shows Unity Ads. The second makes it
		// 2, which shows Playhaven. showAdmob runs on every call.
		counter += 1;
		showAdmob();

  		if ((counter % 2) == 0)
    	showPlayhaven();
			else
				showUnity();

		}

	}
	#region UNITY AD
	public void showUnity()
	{
		var options = new ShowOptions();
		// Only a Failed result falls back to Chartboost. Skipped and Finished results do nothing.
		options.pause = true;
		options.resultCallback = result => 
		{
			if(result == ShowResult.Failed)
			{
			Chartboost.showInterstitial(CBLocation.Default);
			}
		};
		Advertisement.Show(null, options);
	}

	#endregion
	#region PHNV

	
	
	public void showPlayhaven()
	{
	// A failed request arrives at contentRequestFailedEvent, which Start subscribes.
	Playhaven.sendContentRequest("main_menu", true, true, null);
	}
	#endregion
	#region CBOOST
	public void showChartboost()
	{
                        // Uses the HomeScreen location, while every fallback uses Default.
                        Chartboost.showInterstitial(CBLocation.HomeScreen);
	}

	#endregion

	#region AdMob

	public void showAdmob()
	{

		ADMETHODS.adlog();

	}

	#endregion
	// ------------------ CHARTBOOST CALLBACKS --------------------
	private void contentRequestFailedEvent( string placement, string error )
{
	// Handles Playhaven request failures by showing a Chartboost interstitial instead.
	Chartboost.showInterstitial(CBLocation.Default);
}

	/// <summary>
	/// Update this instance.
	/// </summary>
void Update()
{
}

#region AdMob CALLBACKS

void dismissingScreenEvent()
{
	// These banner and interstitial handlers only log, apart from the failure and received
	// interstitial handlers.
	Debug.Log("dismissingScreenEvent");
}


void failedToReceiveAdEvent( string error )
{
	Debug.Log("failedToReceiveAdEvent: " + error);
}


void leavingApplicationEvent()
{
	Debug.Log("leavingApplicationEvent");
}


void presentingScreenEvent()
{
	Debug.Log("presentingScreenEvent");
}


void receivedAdEvent()
{
	Debug.Log("receivedAdEvent");
}


void interstitialDismissingScreenEvent()
{
	Debug.Log("interstitialDismissingScreenEvent");
}


void interstitialFailedToReceiveAdEvent( string error )
{
	Debug.Log("interstitialFailedToReceiveAdEvent: " + error);
	// Falls back to Chartboost whenever an AdMob interstitial fails to load.
	Chartboost.showInterstitial(CBLocation.Default);
}


void interstitialLeavingApplicationEvent()
{
	Debug.Log("interstitialLeavingApplicationEvent");
}


void interstitialPresentingScreenEvent()
{
	Debug.Log("interstitialPresentingScreenEvent");
}


void interstitialReceivedAdEvent()
{
	Debug.Log("interstitialReceivedAdEvent");

    // Displays the interstitial as soon as AdMob reports it loaded, checking readiness again
    // first.
    if (AdMobAndroid.isInterstitalReady())
    AdMobAndroid.displayInterstital();    
}

	#endregion
}
