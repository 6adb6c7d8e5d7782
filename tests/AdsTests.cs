/*
 * Tests the ad manager against the logging network classes by comparing Debug.lines with the lines
 * each call should log. The static constructor runs Start once, at 100 s into the level with Unity
 * Ads unsupported, and keeps its log and the time it reached. Each test instance then clears the
 * log and resets the outcomes the networks will report, so a test sees only its own calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Unity runs Start once, and each run subscribes its handlers again, so it runs once here, for all tests.
public class AdsTests
{
	/// <summary>
	/// A copy of Start's log, because each test's constructor clears Debug.lines.
	/// </summary>
	static readonly List<string> started;
	/// <summary>
	/// Engine.start adds every WaitForSeconds to the clock, so this is 100 plus all of Start's
	/// waits.
	/// </summary>
	static readonly float waitedUntil;

	static AdsTests()
	{
		// a manager first asked for 100 s into a level, with Unity Ads never ready
		Time.timeSinceLevelLoad = 100;
		// This is why Start's log has no Unity Ads initialization and ends in the timeout warning.
		Advertisement.isSupported = false;
		Engine.start(Ads.Instance);
		started = new List<string>(Debug.lines);
		waitedUntil = Time.timeSinceLevelLoad;
	}

	public AdsTests()
	{
		Debug.lines.Clear();
		Advertisement.result = ShowResult.Finished;
		AdMobAndroid.interstitialError = null;
		Playhaven.contentError = null;
	}

	[Fact]
	public void instanceFindsTheManagerInTheSceneElseMakesOne()
	{
		// Emptying the live list destroys every object, so only the manager placed next can be
		// found.
		Object.live.Clear();
		var placed = new GameObject("Main Camera").AddComponent<Ads>();
		Assert.Same(placed, Ads.Instance);
		Assert.Equal("Admanager", placed.gameObject.name);
		// Destroys the placed manager, so Instance has to make a new one and then return that same
		// one.
		Object.live.Clear();
		var made = Ads.Instance;
		Assert.NotSame(placed, made);
		Assert.Equal("Admanager", made.gameObject.name);
		Assert.Same(made, Ads.Instance);
	}

	[Fact]
	public void startSetsUpEachNetwork()
	{
		Assert.DoesNotContain(started, line => line.StartsWith("Unity Ads initialized"));
		Assert.Contains(started, line => line.Contains(".sendNotification(") && line.EndsWith(", 172800)"));
		Assert.Contains(started, line => line.EndsWith(".Notifier released"));
		Assert.Contains("AdMob banner YOUR_ADMOB_ANDROID_BANNER_ID smartBanner BottomCenter", started);
		Assert.Contains("PlayHaven init YOUR_PLAYHAVEN_ANDROID_TOKEN", started);
	}

	[Fact]
	public void startWaitsTheFullTimeoutFromItsOwnBeginning()
	{
		// 116 is 100 plus 16 s of waiting, counted from where Start began.
		Assert.Equal(116f, waitedUntil);
		Assert.Equal("Warning: Unity Ads failed to initialize in a timely manner. Ad will not be shown on load.", started[^1]);
	}

	[Fact]
	public void interstitialsAlternateUnityAndPlayhavenBesideAdmob()
	{
		// With the counter at 0, the first call takes Unity Ads and the second takes PlayHaven.
		Ads.counter = 0;
		Ads.Instance.showInterstitial();
		Ads.Instance.showInterstitial();
		var admob = new[] { "AdMob interstitial requested YOUR_ADMOB_ANDROID_INTERSTITIAL_ID", "interstitialReceivedAdEvent", "AdMob interstitial shown" };
		Assert.Equal([.. admob, "Unity Ads shown default", .. admob, "PlayHaven content request main_menu"], Debug.lines);
	}

	[Fact]
	public void failedUnityAdFallsBackToChartboost()
	{
		// A skipped ad logs no fallback; only Failed leads to Chartboost.
		Advertisement.result = ShowResult.Skipped;
		Ads.Instance.showUnity();
		Advertisement.result = ShowResult.Failed;
		Ads.Instance.showUnity();
		Assert.Equal(["Unity Ads shown default", "Unity Ads shown default", "Chartboost interstitial at Default"], Debug.lines);
	}

	[Fact]
	public void rewardVideoShowsOnlyWhenReady()
	{
		// Initialize was never called, so isReady is false and nothing is shown.
		Ads.Instance.showUnityRewardVideo();
		Assert.Empty(Debug.lines);
		Advertisement.Initialize("id", false);
		Debug.lines.Clear();
		Ads.Instance.showUnityRewardVideo();
		Assert.Equal(["Unity Ads shown rewardedVideoZone"], Debug.lines);
	}

	[Fact]
	public void chartboostShowsAtHomeScreen()
	{
		Ads.Instance.showChartboost();
		Assert.Equal(["Chartboost interstitial at Home Screen"], Debug.lines);
	}

	[Fact]
	public void failedAdmobInterstitialFallsBackToChartboost()
	{
		AdMobAndroid.interstitialError = "No fill";
		Ads.Instance.showAdmob();
		Assert.Equal(["AdMob interstitial requested YOUR_ADMOB_ANDROID_INTERSTITIAL_ID", "interstitialFailedToReceiveAdEvent: No fill", "Chartboost interstitial at Default"], Debug.lines);
	}

	[Fact]
	public void failedPlayhavenRequestFallsBackToChartboost()
	{
		Ads.Instance.showPlayhaven();
		Playhaven.contentError = "No content";
		Ads.Instance.showPlayhaven();
		Assert.Equal(["PlayHaven content request main_menu", "PlayHaven content request main_menu", "Chartboost interstitial at Default"], Debug.lines);
	}
}
