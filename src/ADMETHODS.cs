// The ad manager's AdMob calls.
public static class ADMETHODS
{
	// Asks AdMob for an interstitial; Ads shows it once it is received.
	public static void adlog()
	{
		AdMobAndroid.requestInterstital(Ads.Instance.admobAndroidInter);
	}
}
