/*
 * Checks that Start scales a container with a root to the 1280 x 720 screen, given a root height
 * of 720 and orthographic size 1, and leaves a rootless one as it was.
 */
using UnityEngine;
using Xunit;

public class UIContainerTests
{
	[Fact]
	public void StartFillsTheScreenOnlyWithARoot()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Camera.main = new GameObject().AddComponent<Camera>();
		Camera.main.orthographicSize = 1f;
		UIContainer container = new GameObject().AddComponent<UIContainer>();
		container.root = new GameObject().AddComponent<UIRoot>();
		container.root.manualHeight = 720;
		UIContainer rootless = new GameObject().AddComponent<UIContainer>();
		rootless.cachedTransform.localScale = new Vector3 { x = 2f, y = 3f, z = 4f };

		GameObject.SendToAll("Start");

		Assert.Equal(new Vector3 { x = 1280f, y = 720f, z = 1f }, container.cachedTransform.localScale);
		Assert.Equal(new Vector3 { x = 2f, y = 3f, z = 4f }, rootless.cachedTransform.localScale);
	}
}
