/*
 * Static wrapper around Android ad SDKs: a MoPub banner, Chartboost interstitials and more-apps
 * page, and Vungle incentivized video. Initialize acts only once; it creates the banner sized for
 * phone or tablet, starts Chartboost and registers the Vungle view callback. Interstitials are
 * throttled by a shared request counter and cooldown timer that ShowInterstitial advances and
 * CacheInterstitial only checks. The component forwards pause events to Vungle and unsubscribes on
 * quit.
 */
using UnityEngine;

public class GRBannerAd : MonoBehaviour
{
	private const int MINIMUM_REQUESTS = 3;
	/// <summary>
	/// Cooldown of 420 seconds, seven minutes, between unforced interstitials.
	/// </summary>
	private const float MINIMUM_TIME = 420f;
	
	private static int _requestCount = 0;
	private static float _nextShowTime = 0;
	
	private static bool _initialized = false;
	private static bool _isTablet = false;
	private static bool _showingAd = false;
	
	private static System.Action<bool> _videoCallback;
	
	public static bool videoAvailable
	{
		get
		{
			return VungleAndroid.isVideoAvailable();
		}
	}
	
	public static void Initialize(bool testing = false)
	{
		if (_initialized)
			return;
		
		_initialized = true;
		_requestCount = 0;
		// The first unforced interstitial cannot appear until the cooldown after initialization
		// passes.
		_nextShowTime = Time.realtimeSinceStartup + MINIMUM_TIME;
		_isTablet = isTablet();
		
		//init mopub
		if (_isTablet)
			MoPubAndroid.createBanner("YOUR_MOPUB_TABLET_AD_UNIT_ID", MoPubAdPlacement.BottomCenter);
		else
			MoPubAndroid.createBanner("YOUR_MOPUB_PHONE_AD_UNIT_ID", MoPubAdPlacement.BottomCenter);
		// A new banner shows at once.
		_showingAd = true;
		
		//init chartboost
		Chartboost.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE",
		                                   "YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE", false);		
		//init vungle
		VungleAndroidManager.onVungleViewEvent += VungleMoviePlayedEvent;
		VungleAndroid.init("YOUR_VUNGLE_APP_ID");
	}
	
	public static void CreateBanner()
	{
		if (_showingAd)
			return;
		
		_showingAd = true;
		// Passing false shows the hidden banner again; _showingAd keeps repeated calls from
		// toggling it twice.
		MoPubAndroid.hideBanner(false);
	}
	
	public static void DestroyBanner()
	{
		if (!_showingAd)
			return;
		
		_showingAd = false;
		MoPubAndroid.hideBanner(true);
	}
	
	public static void CacheInterstitial(string location = null, bool force = false)
	{
		if (!force)
		{
			if (_requestCount < MINIMUM_REQUESTS)
				return;
			
			if (Time.realtimeSinceStartup < _nextShowTime)
				return;
		}
		
		Debug.Log("caching interstitial");
		Chartboost.cacheInterstitial(location);
	}
	
	public static void ShowInterstitial(string location = null, bool force = false)
	{
		if (!force)
		{
			// The first three unforced calls only raise the count from 0 to 3; a later call shows
			// once the cooldown has passed, then resets both counter and timer. A forced call
			// leaves them untouched.
			if (_requestCount < MINIMUM_REQUESTS)
			{
				++_requestCount;
				return;
			}
			
			if (Time.realtimeSinceStartup < _nextShowTime)
				return;
			
			_requestCount = 0;
			_nextShowTime = Time.realtimeSinceStartup + MINIMUM_TIME;
		}
		
		Debug.Log("showing interstitial");
		Chartboost.showInterstitial(location);
	}
	
	public static void ShowMoreApps()
	{
		Chartboost.showMoreApps();
	}
	
	public static void ShowVideoAd(System.Action<bool> callback)
	{
		_videoCallback = callback;
		VungleAndroid.setSoundEnabled(PlayerPrefs.GetInt("Mute") != 1);
		// Sound follows the Mute preference, where 1 means muted, and the device identifier is
		// passed as the user identifier.
		VungleAndroid.displayIncentivizedAdvert(true, SystemInfo.deviceUniqueIdentifier);
	}
	
	private static void VungleMoviePlayedEvent(double videoViewed, double videoLength)
	{
		// Reports true only when the viewed time reaches the full length; the callback is cleared
		// after one event so later events reach no stale caller.
		if (_videoCallback != null)
			_videoCallback(videoViewed >= videoLength);
		
		_videoCallback = null;
	}
	
	private static float SimplifyRatio(float ratio)
	{
		// Multiplies by ten and floors, so 1.77 becomes 17.
		return Mathf.Floor(ratio * 10);	
	}
	
	/**
	 * Determines if the device is an android tablet based on its screen diagonal in inches.
	 */
	public static bool isTablet()
	{
		// Calculate screen size.
		float dpi = Screen.dpi;
		// Falls back to 264 dpi when the platform reports none; 1920x1200 at 264 dpi gives about
		// 7.27 by 4.55 inches, a diagonal near 8.58, so it counts as a tablet.
		if (dpi <= 0) dpi = 264;
		float width = Screen.width / dpi;
		float height = Screen.height / dpi;
		float diag = Mathf.Sqrt(Mathf.Pow(width, 2) + Mathf.Pow(height, 2));
		
		// It is tablet if >= 7 inch.
		return diag >= 7.1f;
	}
	
	void OnApplicationQuit()
	{
		VungleAndroidManager.onVungleViewEvent -= VungleMoviePlayedEvent;	
	}
	
	void OnApplicationPause(bool paused)
	{
		if (paused)
			VungleAndroid.onPause();
		else
			VungleAndroid.onResume();
	}
}
