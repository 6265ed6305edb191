/*
 * Shows a pooled speech bubble above a game object and types its message out one character at a
 * time. Set or Setbyplayer splits the message into rows, reuses or clones row Text objects and
 * resets the typing counters. Update then moves the bubble with its target, advances the counters
 * every MSGDelay seconds and calls UpdateText to grow the body and the current row. Once typing
 * ends the bubble waits LifeTime, fades over DisapearLife, and puts itself back into BubblePool's
 * static Free list, which BubblePool.GetFree takes from.
 */
using Eternal;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class Bubble : MonoBehaviour
{

    public GameObject FollowTar;
    [HideInInspector] public bool isleft;
    public Text Text;
    public Image Body;
    public RectTransform text;
    [HideInInspector] public string MSG;
    [HideInInspector] public string tempMsg;
    /// <summary>
    /// Reset to 0 on every typing step, so once RollIngEnd is set it counts the seconds since
    /// typing ended, which the fade and release checks rely on.
    /// </summary>
    [HideInInspector] public float time = 0;
    [HideInInspector] public int i = 0;
    public string[] Str;
    public RectTransform Rect;
    /// <summary>
    /// X is the number of characters shown on row Y, and Y is the row being typed.
    /// </summary>
    public int X;
    public int Y;
    /// <summary>
    /// The value Override.Tlength gives for the last row; typing stops once X reaches it on that
    /// row.
    /// </summary>
    public int Tail;
    public bool RollIngEnd = false;
    public float Bound = 10f;
    /// <summary>
    /// Row height in pixels; UpdateText treats one character as size / 2 wide.
    /// </summary>
    public float size = 36f;
    /// <summary>
    /// Row Text objects made by NewLine. The list only grows, and rows past the current message are
    /// blanked rather than removed.
    /// </summary>
    public List<Text> Lines = new List<Text>();
    /// <summary>
    /// Used both as the characters per row given to the cut and as the X at which Update wraps to
    /// the next row.
    /// </summary>
    public int Width = 20;
    public float LifeTime = 1.5f;
    public float DisapearLife = 1.5f;
    public float MSGDelay = 0.12f;
    void Start()
    {
        // Finds Body and its child Text by the names "Body" and "Text", replacing any references
        // set in the inspector.
        Rect = GetComponent<RectTransform>();
        Body = transform.Find("Body").GetComponent<Image>();
        text = Body.transform.Find("Text").GetComponent<RectTransform>();
        Text = text.GetComponent<Text>();

        GetComponent<RectTransform>().localScale = Vector3.one;
        GetComponent<RectTransform>().localRotation = Quaternion.identity;
    }

    public void Set(bool left, string msg, GameObject obj)
    {
        FollowTar = obj;
        time = 0;
        X = 0;
        Y = 0;
        isleft = left;
        RollIngEnd = false;
        Body.rectTransform.anchorMax = new Vector2(left ? 0 : 1, 1);
        Body.rectTransform.anchorMin = new Vector2(left ? 0 : 1, 1);
        Str = Define.StringProcess.Cut(msg, Width);

        // Cut must return at least one row, because the last row is indexed here.
        Tail = Override.Tlength(Str[Str.Length - 1]);
        Body.color = new Color(0, 0, 0, 0.7f);
        Text.color = new Color(255, 255, 255, 1);
        Body.rectTransform.sizeDelta = new Vector2(0, 0);

        // Only the missing rows are created. Example: with one pooled row and a three-row message,
        // newl is 2 and the new rows are placed at -1 * size and -2 * size, below the existing
        // one.
        if (Lines.Count < Str.Length)
        {
            int newl = Str.Length - Lines.Count;
            for (int i = 0; i < newl; i++)
            {
                Text text = NewLine();
                var x = text.GetComponent<RectTransform>();
                x.sizeDelta = new Vector2(0, size);
                x.anchoredPosition = new Vector2(0, -(i + Str.Length - newl) * size);
                Lines.Add(text);
            }
        }


        // Every pooled row is reset, including surplus ones, so text from a longer earlier message
        // does not stay visible.
        for (int i = 0; i < Lines.Count; i++)
        {
            if (Str.Length > i)
            {
                Lines[i].text = Str[i];
            }
            else
            {
                Lines[i].text = string.Empty;
            }

            Lines[i].color = Color.white;
            var x = Lines[i].GetComponent<RectTransform>();
            x.sizeDelta = new Vector2(0, size);
            x.anchorMax = new Vector2(0, 1);
            x.anchorMin = new Vector2(0, 1);
            Lines[i].alignment = TextAnchor.MiddleLeft;
        }
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Same setup as Set, but with a white body and black text.
    /// </summary>
    public void Setbyplayer(bool left, string msg, GameObject obj)
    {
        Debug.Log(left + msg + obj);
        FollowTar = obj;
        time = 0;
        X = 0;
        Y = 0;
        isleft = left;
        RollIngEnd = false;
        Body.rectTransform.anchorMax = new Vector2(left ? 0 : 1, 1);
        Body.rectTransform.anchorMin = new Vector2(left ? 0 : 1, 1);
        Str = Define.StringProcess.Cut(msg, Width);
        Tail = Override.Tlength(Str[Str.Length - 1]);
        Body.color = new Color32(255, 255, 255, 255);//气泡底色
        Text.color = Color.black;//气泡字体颜色
        Debug.Log(Text.text);
        Body.rectTransform.sizeDelta = new Vector2(0, 0);

        if (Lines.Count < Str.Length)
        {
            int newl = Str.Length - Lines.Count;
            for (int i = 0; i < newl; i++)
            {
                Text text = NewLine();
                var x = text.GetComponent<RectTransform>();
                x.sizeDelta = new Vector2(0, size);
                x.anchoredPosition = new Vector2(0, -(i + Str.Length - newl) * size);
                Lines.Add(text);
            }
        }


        for (int i = 0; i < Lines.Count; i++)
        {
            if (Str.Length > i)
            {
                Lines[i].text = Str[i];
            }
            else
            {
                Lines[i].text = string.Empty;
            }

            Lines[i].color = Color.black;
            var x = Lines[i].GetComponent<RectTransform>();
            x.sizeDelta = new Vector2(0, size);
            x.anchorMax = new Vector2(0, 1);
            x.anchorMin = new Vector2(0, 1);
            Lines[i].alignment = TextAnchor.MiddleLeft;
        }
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Clones the template row under Body, so each copy starts with the template's current settings
    /// and text.
    /// </summary>
    public Text NewLine()
    {
        GameObject obj = Instantiate(text.gameObject, Body.transform);
        return obj.GetComponent<Text>();
    }

    void Update()
    {
        time += Time.deltaTime;
        // While the target exists, the bubble sits 1 unit to its side (chosen by isleft) and 1.2
        // units above it at 1.5 scale. Once the target is gone, the bubble returns itself to the
        // pool.
        if (FollowTar != null)
        {
            this.Rect.position = FollowTar.transform.position + new Vector3((isleft ? -1 : 1) * 1, 1.2f);
            this.Rect.localScale = Vector3.one*1.5f;
        }
        else
        {
            BubblePool.Free.Add(this);
            BubblePool.InUse.Remove(this);
            gameObject.SetActive(false);
        }
        // One typing step per MSGDelay. On rows before the last, X wraps to 0 and Y advances when
        // X reaches Width - 1, then X++ runs, so a new row starts at 1. On the last row UpdateText
        // runs before X++, until X reaches Tail.
        if (time > MSGDelay && !RollIngEnd)
        {
            if (Y < Str.Length - 1)
            {
                if (X >= Width - 1)
                {
                    X = 0;
                    Y++;
                }
                X++;
                UpdateText(X, Y);
            }
            else if (X < Tail)
            {
                UpdateText(X, Y);
                X++;
            }
            else
            {
                RollIngEnd = true;
            }
            time = 0;
        } if (RollIngEnd && time > LifeTime)
        {
            Body.color = new Color(Body.color.r, Body.color.g, Body.color.b, Body.color.a * (DisapearLife - time + LifeTime) / DisapearLife);
            Color color = new Color(Text.color.r, Text.color.g, Text.color.b, (DisapearLife - time + LifeTime) / DisapearLife);
            for (int i = 0; i < Str.Length; i++)
            {
                Lines[i].color = color;
            }
        }
        if (RollIngEnd && time > DisapearLife + LifeTime)
        {
            BubblePool.Free.Add(this);
            BubblePool.InUse.Remove(this);
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Row 0 resizes the template text rect and the body to fit X + 1 half-width characters plus 20
    /// pixels of padding, and shifts the body a quarter width away from its anchored side. With
    /// size 36 and X 3 the body is 4 * 18 + 20 = 92 wide, offset by 36. Later rows set the body to
    /// full Width and Y + 1 rows high once, when X is 1, and size Lines[Y] the same way.
    /// </summary>
    public void UpdateText(int X, int Y)
    {
        if (Y == 0)
        {
            Body.rectTransform.sizeDelta = new Vector2((X + 1) * size / 2, size) + new Vector2(20, 20);
            Body.rectTransform.anchoredPosition = new Vector2((isleft ? 1 : -1) * (X + 1) * size / 4, 0);
            text.sizeDelta = new Vector2((X + 1) * size / 2, size);
            text.anchoredPosition = new Vector2((X + 1) * size / 4, -size * Y - size / 2) + new Vector2(10, -10);
        }
        else
        {
            if (X == 1)
            {
                Body.rectTransform.sizeDelta = new Vector2(Width * size / 2, size * (Y + 1)) + new Vector2(20, 20);
            }
            RectTransform R = Lines[Y].GetComponent<RectTransform>();
            R.sizeDelta = new Vector2((X + 1) * size / 2, size);
            R.anchoredPosition = new Vector2((X + 1) * size / 4, -size * Y - size / 2) + new Vector2(10, -10);
        }
    }


}
/// <summary>
/// Static bubble pool shared by all callers. Free holds idle bubbles and InUse active ones; bubbles
/// move themselves from InUse back to Free.
/// </summary>
public static class BubblePool
{
    public static List<Bubble> Free = new List<Bubble>();
    public static List<Bubble> InUse = new List<Bubble>();


    private static Bubble Prefab = Resources.Load<Bubble>("Effect/UI_eff/Bubble");
    private static Transform Canv_;
    /// <summary>
    /// Finds the object named "Canvas" on first use and caches it.
    /// </summary>
    private static Transform Canv
    {
        get
        {
            if (Canv_ == null)
                Canv_ = GameObject.Find("Canvas").transform;
            return Canv_;
        }
    }
    /// <summary>
    /// Drops destroyed entries from the front of Free, since Unity's null check treats destroyed
    /// objects as null. It then creates a bubble under the canvas if none remain and moves the
    /// first free one into InUse.
    /// </summary>
    public static Bubble GetFree()
    {
        while (Free.Count != 0 && (Free[0] == null || Free[0].gameObject == null))
        {
            Free.RemoveAt(0);
        }
        if (Free.Count <= 0)
        {
            Free.Add(GameObject.Instantiate(Prefab, Canv));
        }
        Bubble bubble = Free[0];
        Free.Remove(bubble);
        InUse.Add(bubble);
        return bubble;
    }


}
