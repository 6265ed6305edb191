/*
 * Scales the camera's field of view on Awake against a 1920-wide design; a 2400×1080 screen gives
 * 864 / 1080 = 0.8.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraScale : MonoBehaviour
{
    void Awake()
    {
        //获取设置的屏幕大小
        int setWidth = 1920;
        int setHeight = 1080;
        // 拿到实际的解析度
        int effectiveWidth = Mathf.RoundToInt((float)System.Convert.ToSingle(setWidth) / Screen.width * Screen.height);
        float screenRatio = effectiveWidth / 1080f;
        GetComponent<Camera>().fieldOfView *= screenRatio;
    }
}
