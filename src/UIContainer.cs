/*
 * Scales this widget once at start from the root's manual height, the screen aspect ratio and the
 * main camera's orthographic size.
 */
using UnityEngine;

public class UIContainer : UIWidget
{
    public UIRoot root;

    void Start()
    {
        if (!root)
        {
            return;
        }
        float aspect = (float) Screen.width / Screen.height;
        Vector3 scale;
        // For example, at 1920x1080 with a manual height of 720 and an orthographic size of 1, x
        // is 1280.
        scale.x = (root.manualHeight * aspect) * Camera.main.orthographicSize;
        scale.y = root.manualHeight * Camera.main.orthographicSize;
        scale.z = 1f;
        cachedTransform.localScale = scale;
    }
}
