/*
 * Tracks one pointer for aiming and ignores presses that start in the left third of the screen.
 * Each frame it updates fI, and other code reads the pointer's screen position through
 * PointPostion, which returns (-1,-1,-1) when no pointer is tracked.
 */
using UnityEngine;
using DG.Tweening;

public class MyInput : MonoBehaviour
{
    [HideInInspector]
    public int fI = -1;
    bool mobile;
    int limitX;

    public void Awake()
    {
        // This is the left edge of the aiming area, so on a 1920-pixel-wide screen it is 640.
        limitX = Screen.width / 3;
        mobile = Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
    }

    public void Update()
    {
        SetPointIndex();
    }

    void SetPointIndex()
    {
        if (mobile)
        {
            int tCount = Input.touches.Length;
            if (fI < 0 && tCount > 0)
            {
                fI = GetFI();
            }
            else if (GetF(fI).phase == TouchPhase.Ended)
            {
                fI = -1;
            }
            else if (GetF(fI).position.x < limitX)
            {
                fI = -2;
            }
        }
        else
        {
            if (fI < 0)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (Input.mousePosition.x >= limitX)
                        fI = 0;
                }
            }
            else
            {
                if (Input.GetMouseButtonUp(0))
                    fI = -1;
            }
        }
    }

    public int GetFI()
    {
        for (int i = 0; i < Input.touches.Length; i++)
        {
            Touch touch = Input.touches[i];
            if (touch.position.x >= limitX)
            {
                return touch.fingerId;
            }
        }
        // -2 means every current touch is in the left third.
        return -2;
    }

    public Touch GetF(int index)
    {
        for (int i = 0; i < Input.touches.Length; i++)
        {
            Touch touch = Input.touches[i];
            if (touch.fingerId == index)
            {
                return touch;
            }
        }
        // A default Touch is returned when no current finger has the id.
        return new Touch();
    }

    public Vector3 PointPostion()
    {
        if (mobile)
        {
            if (fI >= 0)
                return GetF(fI).position;
            return new Vector3(-1, -1, -1);
        }
        else
        {
            if (fI >= 0)
                return Input.mousePosition;
            return new Vector3(-1, -1, -1);
        }
    }
}
