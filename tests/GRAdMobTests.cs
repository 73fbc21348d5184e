/*
 * Checks the AdMob and ChartBoost wrapper: Init picks phone or tablet ids from the screen width in
 * inches, banners are made and removed once per change, and interstitials pass only when forced or
 * when both the request count and the clock allow.
 */
using UnityEngine;
using Xunit;

public class GRAdMobTests
{
	// A fresh Init at time 0 on a 256 dpi screen of this width.
	static string[] Restart(int width)
	{
		// At 256 dpi, 1536 pixels is 6 inches, a tablet, and 1520 is about 5.94, a phone.
		Screen.width = width;
		Screen.dpi = 256f;
		Time.realtimeSinceStartup = 0f;
		Host.Reset(typeof(GRAdMob), "_initialized", "_showingAd");
		return Host.Lines(() => GRAdMob.Init());
	}

	[Theory]
	[InlineData(1536, "TABLET", "tablet728x90")]
	[InlineData(1520, "PHONE", "phone320x50")]
	public void InitAndBannerFollowTheScreenWidthInInches(int width, string device, string banner)
	{
		Assert.Equal(new[] { "AdMobAndroid.init(YOUR_ADMOB_" + device + "_PUBLISHER_ID)", "ChartBoostAndroid.init(YOUR_CHARTBOOST_APP_ID, YOUR_CHARTBOOST_APP_SIGNATURE)" }, Restart(width));
		string[] lines = Host.Lines(() =>
		{
			GRAdMob.CreateBanner();
			GRAdMob.CreateBanner();
			GRAdMob.DestroyBanner();
			GRAdMob.DestroyBanner();
			GRAdMob.CreateBanner();
		});
		string create = "AdMobAndroid.createBanner(" + banner + ", BottomCenter)";
		Assert.Equal(new[] { create, "AdMobAndroid.destroyBanner()", create }, lines);
	}

	[Fact]
	public void InterstitialsWaitForThreeRequestsAnd600SecondsUnlessForced()
	{
		Restart(1280);
		string[] lines = Host.Lines(() =>
		{
			GRAdMob.CacheInterstitial("early");
			for (int i = 0; i < 3; i++)
				GRAdMob.ShowInterstitial("early");
			Time.realtimeSinceStartup = 300f;
			// At 300 seconds only forced calls go through; the unforced cache and show after them
			// stay silent.
			GRAdMob.ShowInterstitial("forced", true);
			GRAdMob.CacheInterstitial("forced", true);
			GRAdMob.CacheInterstitial("early");
			GRAdMob.ShowInterstitial("early");
			Time.realtimeSinceStartup = 600f;
			GRAdMob.CacheInterstitial("due");
			GRAdMob.ShowInterstitial("due");
			GRAdMob.CacheInterstitial("reset");
			// The due show at 600 seconds starts the wait over, so this pair is ignored.
			GRAdMob.ShowInterstitial("reset");
		});
		Assert.Equal(new[] { "ChartBoostAndroid.showInterstitial(forced)", "ChartBoostAndroid.cacheInterstitial(forced)", "ChartBoostAndroid.cacheInterstitial(due)", "ChartBoostAndroid.showInterstitial(due)" }, lines);
	}
}
