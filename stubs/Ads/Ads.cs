// Stand-ins for the Chartboost and AdMob Android plug-ins (not the real SDKs): no ad is shown,
// each call is only counted.
namespace Chartboost
{
	public static class CBBinding
	{
		public static int initCalls, interstitialCalls;
		public static void init() { initCalls++; }
		public static void showInterstitial(string location) { interstitialCalls++; }
	}
}

public enum AdMobAndroidAd { SMART }

public enum AdMobAdPlacement { TopCenter }

public static class AdMobAndroid
{
	public static int calls;
	public static void init(string publisherId) { calls++; }
	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement) { calls++; }
	public static void hideBanner(bool shouldHide) { calls++; }
}
