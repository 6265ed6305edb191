/*
 * SingleToust animates a toast. Once StayTimex runs out, Timex counts down from TimeLimit while
 * the rect rises to MoveDis and the background and text fade; the object deactivates at zero.
 * Toust offers static Pull and PullRaw calls that take a message, stay time, fade time and scale.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class SingleToust : MonoBehaviour
{
    public float Timex;
    public float StayTimex;
    public RectTransform Rect;
    public Text Text;
    public int ImgA = 63;
    public int TextA = 255;
    public int MoveDis = 100;

    public float TimeLimit = 1f;
    public float StayTimeLimit = 0.5f;

    public Image img;

    void Update()
    {
        if (StayTimex > 0)
        {
            StayTimex -= Time.deltaTime;
        }
        else
        {
            Timex -= Time.deltaTime;
            // The rect is at 0 when Timex equals TimeLimit and at MoveDis when Timex is 0. Alpha
            // is 1 - (1 - A * Timex / TimeLimit / 255)^3: with ImgA 63 it starts near 0.57 and
            // ends at 0, and text with 255 starts at 1.
            this.Rect.localPosition = new Vector3(0, MoveDis - Timex / TimeLimit * MoveDis);
            img.color = new Color(0, 0, 0, 1 - (float)Math.Pow(1 - ImgA * Timex / TimeLimit / 255, 3));
            Text.color = new Color(255, 255, 255, 1 - (float)Math.Pow(1-TextA * Timex / TimeLimit / 255, 3));
            if (Timex <= 0)
            {
                this.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Restores the starting colors and position and sets Timex to TimeLimit; StayTimex is left
    /// unchanged.
    /// </summary>
    public void Reset()
    {
        StayTimeLimit = 0;
        TimeLimit = 1f;
        img.color = new Color(0, 0, 0, 1 - (float)Math.Pow(1 - ImgA / 255f, 3));
        Text.color = new Color(255, 255, 255, 1 - (float)Math.Pow(1 - TextA / 255f, 3));
        this.Rect.localScale = Vector3.one;
        this.Rect.localPosition = Vector3.zero;
        Timex = TimeLimit;
    }
}

public static class Toust
{
    public static void Pull(string Msg, float Stay = 1f, float Fadeout = 0.5f, float Scale = 1f)
    {
    }

    static void PullRaw(string Msg, float Stay = 1f, float Fadeout = 0.5f, float Scale = 1f)
    {
    }
}
