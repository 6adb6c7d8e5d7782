// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): shows no ad and reaches no network; logs each call.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool allowPrecache;
		// how the next ad ends; a test may set another
		public static ShowResult result = ShowResult.Finished;
		static bool initialized;

		public static void Initialize(string appId, bool testMode)
		{
			initialized = true;
			Debug.Log("Unity Ads initialized " + appId);
		}

		// ready once initialized
		public static bool isReady(string zone = null) { return initialized; }

		public static void Show(string zone, ShowOptions options = null)
		{
			Debug.Log("Unity Ads shown " + (zone ?? "default"));
			if (options != null && options.resultCallback != null)
				options.resultCallback(result);
		}
	}
}
