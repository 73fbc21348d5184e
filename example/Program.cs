// Plays the engine's part: builds what a scene would hold, sends Start, renders one frame, runs a
// flickering light over a few frames and makes the game's calls to the ads and analytics.
using System;
using System.Collections.Generic;
using UnityEngine;

Screen.width = 1280;
Screen.height = 720;
Screen.dpi = 320f;

Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
Camera.main.orthographicSize = 1f;
Camera.main.gameObject.AddComponent<Filter8Bit>();
UIRoot root = new GameObject("UI Root").AddComponent<UIRoot>();
root.manualHeight = 720;
UIContainer container = new GameObject("Container").AddComponent<UIContainer>();
container.root = root;
new GameObject("Ads").AddComponent<GRBannerAd>();

GameObject.SendToAll("Start");
Vector3 scale = container.cachedTransform.localScale;
Console.WriteLine("UI container scale: " + scale.x + " x " + scale.y + " x " + scale.z);
Console.WriteLine("main camera culling mask: " + Camera.main.cullingMask);
GameObject.SendToAll("OnRenderImage", new RenderTexture(Screen.width, Screen.height, 24, RenderTextureFormat.ARGB32), null);

Flicker flicker = new Flicker { settings = new FlickerSettings { waveFunction = WaveFunction.SIN, noise = 0.1f, noiseFrequency = new Vector2 { x = 0.2f, y = 0.5f } } };
for (Time.time = 0f; Time.time < 1f; Time.time += 0.25f)
	Console.WriteLine("light at " + Time.time + " s: " + flicker.Update());

GRFlurry.Initialize();
GRAdMob.Init();
GRAdMob.CreateBanner();
GRBannerAd.Initialize();
GRBannerAd.CreateBanner();
// Three calls only count, a fourth waits on the timer; past it, both wrappers cache and show.
for (int i = 0; i < 4; i++)
{
	GRAdMob.ShowInterstitial("level");
	GRBannerAd.ShowInterstitial("level");
}
Time.realtimeSinceStartup = 600f;
GRAdMob.CacheInterstitial("level");
GRAdMob.ShowInterstitial("level");
GRBannerAd.CacheInterstitial("level");
GRBannerAd.ShowInterstitial("level");
GRBannerAd.ShowMoreApps();
Console.WriteLine("video available: " + GRBannerAd.videoAvailable);
GRBannerAd.ShowVideoAd(full => Console.WriteLine("video watched in full: " + full));
VungleAndroidManager.ReportView(30.0, 30.0);
GRFlurry.LogEventWithParameters(GRFlurry.ITEM_PURCHASED, new Dictionary<string, string> { { "item", "hat" } }, false);
GRFlurry.LogEvent(GRFlurry.GAME_PLAYED, true);
GRFlurry.EndTimedEvent(GRFlurry.GAME_PLAYED);
GameObject.SendToAll("OnApplicationPause", true);
GameObject.SendToAll("OnApplicationPause", false);
GameObject.SendToAll("OnApplicationQuit");
