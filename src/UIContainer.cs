using UnityEngine;

public class UIContainer : UIWidget
{
    public UIRoot root;

    void Start()
    {
        // Without a root there is no reference height, so sizing is skipped.
        if (!root)
        {
            return;
        }
        float num = (float) Screen.width / (float) Screen.height;
        Vector3 vector;
        // On a 16:9 screen with manualHeight 720 and size 1, scale is 1280×720.
        vector.x = (root.manualHeight * num) * Camera.main.orthographicSize;
        vector.y = root.manualHeight * Camera.main.orthographicSize;
        vector.z = 1f;
        cachedTransform.localScale = vector;
    }
}
