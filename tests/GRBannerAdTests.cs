/*
 * Checks the MoPub, Chartboost and Vungle wrapper: the banner kind chosen from screen size and
 * dpi, hiding and showing the banner once per change, interstitials gated by requests and a
 * 420-second wait, the muted or sounded video with its single callback, and the pause, resume and
 * quit messages.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GRBannerAdTests
{
	// The one live GRBannerAd component, which gets the engine's pause and quit.
	static GRBannerAdTests()
	{
		new GameObject().AddComponent<GRBannerAd>();
	}

	// The last run quits, and the next one initializes on this screen at time 0.
	static string[] Restart(int width, int height, float dpi)
	{
		Screen.width = width;
		Screen.height = height;
		Screen.dpi = dpi;
		Time.realtimeSinceStartup = 0f;
		// Quitting first ends the previous test's run before the flags are cleared.
		GameObject.SendToAll("OnApplicationQuit");
		Host.Reset(typeof(GRBannerAd), "_initialized", "_showingAd");
		return Host.Lines(() => GRBannerAd.Initialize());
	}

	[Theory]
	[InlineData(1920, 1200, 264f, "TABLET")]
	[InlineData(1280, 720, 320f, "PHONE")]
	[InlineData(1280, 720, 0f, "PHONE")]
	public void InitializeMakesTheBannerForATabletOrPhone(int width, int height, float dpi, string device)
	{
		// 1920 pixels wide at 264 dpi is about 7.3 inches, and 1280 at 320 dpi is 4; a dpi of 0
		// must still give a phone rather than fail.
		Assert.Equal("MoPubAndroid.createBanner(YOUR_MOPUB_" + device + "_AD_UNIT_ID, BottomCenter)", Restart(width, height, dpi)[0]);
		Assert.Equal(device == "TABLET", GRBannerAd.isTablet());
	}

	[Fact]
	public void TheBannerShownAtInitializeHidesOnceUntilCreateBanner()
	{
		Restart(1280, 720, 320f);
		string[] lines = Host.Lines(() =>
		{
			// Initialize already shows the banner, so only the first Destroy and the first Create
			// after it reach MoPub.
			GRBannerAd.DestroyBanner();
			GRBannerAd.DestroyBanner();
			GRBannerAd.CreateBanner();
			GRBannerAd.CreateBanner();
		});
		Assert.Equal(new[] { "MoPubAndroid.hideBanner(True)", "MoPubAndroid.hideBanner(False)" }, lines);
	}

	[Fact]
	public void InterstitialsWaitForThreeRequestsAnd420SecondsUnlessForced()
	{
		Restart(1280, 720, 320f);
		string[] lines = Host.Lines(() =>
		{
			GRBannerAd.CacheInterstitial("early");
			for (int i = 0; i < 4; i++)
				GRBannerAd.ShowInterstitial("early");
			Time.realtimeSinceStartup = 420f;
			GRBannerAd.CacheInterstitial("due");
			GRBannerAd.ShowInterstitial("due");
			GRBannerAd.CacheInterstitial("reset");
			GRBannerAd.ShowInterstitial("reset");
			GRBannerAd.ShowInterstitial("forced", true);
		});
		// The first early cache and the four early shows log nothing; the forced show passes right
		// after the due pair has reset the count and the clock.
		Assert.Equal(new[] { "caching interstitial", "Chartboost.cacheInterstitial(due)", "showing interstitial", "Chartboost.showInterstitial(due)", "showing interstitial", "Chartboost.showInterstitial(forced)" }, lines);
	}

	[Fact]
	public void VideoMutesByPreferenceAndCallsBackOnce()
	{
		Restart(1280, 720, 320f);
		List<bool> results = new List<bool>();
		string[] lines = Host.Lines(() =>
		{
			PlayerPrefs.SetInt("Mute", 1);
			// The callback gets true for a view of 30 of 30 seconds, only once despite the second
			// report, and false for 10 of 30.
			GRBannerAd.ShowVideoAd(results.Add);
			VungleAndroidManager.ReportView(30.0, 30.0);
			VungleAndroidManager.ReportView(30.0, 30.0);
			PlayerPrefs.SetInt("Mute", 0);
			GRBannerAd.ShowVideoAd(results.Add);
			VungleAndroidManager.ReportView(10.0, 30.0);
		});
		Assert.Equal(new[] { true, false }, results);
		Assert.Equal("VungleAndroid.setSoundEnabled(False)", lines[0]);
		Assert.Equal("VungleAndroid.setSoundEnabled(True)", lines[2]);
	}

	[Fact]
	public void PauseAndResumeReachVungleAndAfterQuitNoViewIsReported()
	{
		Restart(1280, 720, 320f);
		bool called = false;
		string[] lines = Host.Lines(() =>
		{
			GameObject.SendToAll("OnApplicationPause", true);
			GameObject.SendToAll("OnApplicationPause", false);
			GameObject.SendToAll("OnApplicationQuit");
			GRBannerAd.ShowVideoAd(full => called = true);
			VungleAndroidManager.ReportView(30.0, 30.0);
		});
		Assert.Contains("VungleAndroid.onPause()", lines);
		Assert.Contains("VungleAndroid.onResume()", lines);
		Assert.False(called);
	}
}
