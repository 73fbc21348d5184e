/*
 * After yielding once, clones this camera into a second camera that renders into a reduced-size
 * point-filtered texture, culls everything here, then blits that texture to the screen for blocky
 * pixels.
 */
using UnityEngine;
using System.Collections;

public class Filter8Bit : MonoBehaviour
{
	
	private RenderTexture _target;
	
	//|| PIXEL ART LEVEL ||\\
	public int pixelationLevel = 4;
	
	IEnumerator Start()
	{
		yield return 2;
		
		Camera renderCam = new GameObject("_renderCam").AddComponent<Camera> ();
		renderCam.CopyFrom (camera);
		renderCam.depth = -10f;

		camera.cullingMask = 0;

		// Each screen dimension is divided by pixelationLevel, so 1920x1080 at level 4 renders at
		// 480x270.
		_target = new RenderTexture(Screen.width / pixelationLevel, Screen.height / pixelationLevel, 16, RenderTextureFormat.ARGB32);
		_target.filterMode = FilterMode.Point;

		renderCam.targetTexture = _target;
	}
	
	void OnRenderImage(RenderTexture source, RenderTexture target)
	{
		Graphics.Blit(_target, target);
	}
}
