/*
 * Drives the pixelating camera filter with Start and OnRenderImage on a 1280 x 720 screen,
 * checking that the camera's layers are cleared and that one point-filtered texture of a quarter
 * of each side reaches the screen.
 */
using System;
using UnityEngine;
using Xunit;

public class Filter8BitTests
{
	[Fact]
	public void FrameDrawsTheLowResolutionTextureOntoTheScreen()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Camera main = new GameObject().AddComponent<Camera>();
		Filter8Bit filter = main.gameObject.AddComponent<Filter8Bit>();

		string[] lines = Host.Lines(() =>
		{
			GameObject.SendToAll("Start");
			GameObject.SendToAll("OnRenderImage", new RenderTexture(1280, 720, 24, RenderTextureFormat.ARGB32), null);
		});

		Assert.Equal(0, main.cullingMask);
		Assert.Equal(new[] { "Graphics.Blit(320x180 Point onto screen)" }, lines);

		filter.pixelationLevel = 0;
		// DivideByZeroException comes only from integer division, so Start divides the screen size
		// by the level as integers and a level of 0 throws.
		Assert.Throws<DivideByZeroException>(() => GameObject.SendToAll("Start"));
		// Later Start messages in other tests reach this component too.
		filter.pixelationLevel = 4;
	}
}
