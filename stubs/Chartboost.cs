// Stand-in for the Chartboost SDK (ChartboostSDK): shows no ad and reaches no network; logs each call.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default"), HomeScreen = new CBLocation("Home Screen");
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		public static void cacheMoreApps(CBLocation location) { Debug.Log("Chartboost more apps cached at " + location); }
		public static void showInterstitial(CBLocation location) { Debug.Log("Chartboost interstitial at " + location); }
	}
}
