// Stand-ins for the Android ad plugins of AdMob, ChartBoost, MoPub, Chartboost and Vungle: ad
// services are not rebuilt, so each call only reports itself and its arguments through Debug.Log.
using System;

static class Plugin
{
	public static void Report(string call, params object[] args)
	{
		UnityEngine.Debug.Log(call + "(" + string.Join(", ", args) + ")");
	}
}

public enum AdMobAndroidAd
{
	phone320x50,
	tablet728x90
}

public enum AdMobAdPlacement
{
	BottomCenter
}

public enum MoPubAdPlacement
{
	BottomCenter
}

public static class AdMobAndroid
{
	public static void init(string publisherId) { Plugin.Report("AdMobAndroid.init", publisherId); }
	public static void createBanner(AdMobAndroidAd ad, AdMobAdPlacement placement) { Plugin.Report("AdMobAndroid.createBanner", ad, placement); }
	public static void destroyBanner() { Plugin.Report("AdMobAndroid.destroyBanner"); }
}

public static class ChartBoostAndroid
{
	public static void init(string appId, string appSignature) { Plugin.Report("ChartBoostAndroid.init", appId, appSignature); }
	public static void cacheInterstitial(string location) { Plugin.Report("ChartBoostAndroid.cacheInterstitial", location); }
	public static void showInterstitial(string location) { Plugin.Report("ChartBoostAndroid.showInterstitial", location); }
}

public static class MoPubAndroid
{
	public static void createBanner(string adUnitId, MoPubAdPlacement placement) { Plugin.Report("MoPubAndroid.createBanner", adUnitId, placement); }
	public static void hideBanner(bool hide) { Plugin.Report("MoPubAndroid.hideBanner", hide); }
}

public static class Chartboost
{
	public static void init(string appId, string appSignature, string secondAppId, string secondAppSignature, bool option)
	{
		Plugin.Report("Chartboost.init", appId, appSignature, secondAppId, secondAppSignature, option);
	}

	public static void cacheInterstitial(string location) { Plugin.Report("Chartboost.cacheInterstitial", location); }
	public static void showInterstitial(string location) { Plugin.Report("Chartboost.showInterstitial", location); }
	public static void showMoreApps() { Plugin.Report("Chartboost.showMoreApps"); }
}

public static class VungleAndroid
{
	static bool initialized;

	public static void init(string appId)
	{
		initialized = true;
		Plugin.Report("VungleAndroid.init", appId);
	}

	public static bool isVideoAvailable()
	{
		Plugin.Report("VungleAndroid.isVideoAvailable");
		// A video counts as available as soon as init has run, and not before; the real plugin
		// asks the ad service whether a video is ready.
		return initialized;
	}

	public static void setSoundEnabled(bool enabled) { Plugin.Report("VungleAndroid.setSoundEnabled", enabled); }
	public static void displayIncentivizedAdvert(bool showCloseButton, string user) { Plugin.Report("VungleAndroid.displayIncentivizedAdvert", showCloseButton, user); }
	public static void onPause() { Plugin.Report("VungleAndroid.onPause"); }
	public static void onResume() { Plugin.Report("VungleAndroid.onResume"); }
}

public static class VungleAndroidManager
{
	public static event Action<double, double> onVungleViewEvent;

	// What the device does when a video view ends: it reports the seconds viewed and the length.
	public static void ReportView(double viewed, double length)
	{
		if (onVungleViewEvent != null)
			onVungleViewEvent(viewed, length);
	}
}
