/*
 * A blocking spinner that the static methods show and hide by setting its scale to one or zero
 * instead of deactivating it. Because it stays active, Update keeps running and turns the image 10
 * degrees per frame while shown. The static Transform is set in Start, so Show and Hide work only
 * after that.
 */
using UnityEngine;

public class WaitPanel : MonoBehaviour
{
    private static Transform Transform;
    private static bool isShow;

    private Transform waitImage;

	private void Start()
	{
        Transform = this.transform;
        this.transform.localScale = Vector3.zero;
        this.waitImage = this.transform.Find("Image").transform;
        isShow = false;
	}

	public static void Show()
    {
        // Repeated Show calls, or repeated Hide calls, are no-ops.
        if (isShow)
            return;
        isShow = true;
        Transform.localScale = Vector3.one;
    }

    public static void Hide()
    {
        if (!isShow)
            return;
        isShow = false;
        Transform.localScale = Vector3.zero;
    }

    void Update()
    {
        if (!isShow)
            return;
        this.waitImage.Rotate(Vector3.forward, -10);
    }
}
