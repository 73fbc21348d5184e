/*
 * Shows AdMob banners and Chartboost interstitials through static calls that share one set of
 * static state, and Init must run first. Init chooses tablet or phone IDs and starts a 600-second
 * cooldown. Unforced interstitials are rate-limited by a call counter and that cooldown.
 */
using UnityEngine;

public class GRAdMob : MonoBehaviour
{
    const int MINIMUM_REQUESTS = 3;
    const float MINIMUM_TIME = 600.0f;

    static bool _showingAd = false;
    static int _requestCount = 0;
    static float _nextShowTime = 0.0f;
    static bool _initialized = false;
    static bool _isTablet;

    public static void Init(bool testing = false)
    {
        if (_initialized)
            return;

        _initialized = true;
        _requestCount = 0;
        _nextShowTime = Time.realtimeSinceStartup + MINIMUM_TIME;
        // Screen width in inches is pixels over dpi, with 264 used when dpi is unknown; for
        // example, 1536/264 ≈ 5.82 counts as a phone.
        _isTablet = Screen.width/(Screen.dpi > 0 ? Screen.dpi : 264) > 5.95f;

        if (_isTablet)
        {
            AdMobAndroid.init("YOUR_ADMOB_TABLET_PUBLISHER_ID");
        }
        else
        {
            AdMobAndroid.init("YOUR_ADMOB_PHONE_PUBLISHER_ID");
        }
        ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
    }

    public static void CreateBanner()
    {
        // The flag keeps repeated calls from stacking banners until DestroyBanner clears it.
        if (_showingAd)
            return;
        _showingAd = true;

        if (_isTablet)
        {
            AdMobAndroid.createBanner(AdMobAndroidAd.tablet728x90, AdMobAdPlacement.BottomCenter);
        }
        else
        {
            AdMobAndroid.createBanner(AdMobAndroidAd.phone320x50, AdMobAdPlacement.BottomCenter);
        }
    }

    public static void DestroyBanner()
    {
        if (!_showingAd)
            return;
        _showingAd = false;
        AdMobAndroid.destroyBanner();
    }

    public static void CacheInterstitial(string location = null, bool force = false)
    {
        // The same gate as ShowInterstitial, but it changes no state.
        if (!force)
        {
            if (_requestCount < MINIMUM_REQUESTS)
                return;
            if (Time.realtimeSinceStartup < _nextShowTime)
                return;
        }
        ChartBoostAndroid.cacheInterstitial(location);
    }

    public static void ShowInterstitial(string location = null, bool force = false)
    {
        if (!force)
        {
            // The first three unforced calls only count up, so the fourth is the earliest that can
            // show.
            if (_requestCount < MINIMUM_REQUESTS)
            {
                _requestCount++;
                return;
            }
            if (Time.realtimeSinceStartup < _nextShowTime)
                return;

            // Showing resets both the counter and the cooldown.
            _requestCount = 0;
            _nextShowTime = Time.realtimeSinceStartup + MINIMUM_TIME;
        }

        ChartBoostAndroid.showInterstitial(location);
    }

    static float SimplifyRatio(float ratio)
    {
        // Keeps one decimal as a whole number, so 1.77 becomes 17.
        return Mathf.Floor(ratio*10.0f);
    }
}
