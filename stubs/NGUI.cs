// Stand-in for the NGUI UI kit, which no registry serves: the members that UIContainer uses.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Transform cachedTransform
	{
		get { return transform; }
	}
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight;
}
