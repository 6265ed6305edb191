/*
 * Shows queued log messages on screen. Start stretches the panel over its parent, turns on rich
 * text, adds a Mask and works out how many lines fit the screen. Update moves entries from
 * Debug.LogQueue into ShowLog, which appends one colored line per entry and drops the oldest once
 * over the limit. When Debug.LogFadeout is on, the panel image fades after a stretch with no new
 * log.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Define;
using DG.Tweening;
using ProtoBuf;

namespace Eternal
{
    public class LogPanel : MonoBehaviour
    {

        [HideInInspector]
        public Text TextBox;
        float StayTime = 5f;
        float FadeoutTime = 1f;

        Image Mask;

        float RunTime = 0;
        int Count = 0;

        int LineLimit = 0;

        void Start()
        {
            RectTransform rect = GetComponent<RectTransform>();
            rect.offsetMax = new Vector2(0, 0);
            rect.offsetMin = new Vector2(0, 0);

            TextBox = GetComponentInChildren<Text>();
            TextBox.supportRichText = true;
            Mask = GetComponent<Image>();
            GameObject go = this.gameObject;
            go.AddComponent<Mask>().showMaskGraphic = false;
            // Example: a 1080-pixel screen with font size 30 and line spacing 1 gives 1080 / 31 ≈
            // 34.8, so 34 + 1 = 35 lines.
            LineLimit = (int)(Screen.height / (TextBox.fontSize + TextBox.lineSpacing)) + 1;
        }

        void Update()
        {
            if (Debug.LogQueue.Count > 0)
            {
                lock (Debug.LogQueue)
                {
                    for (int i = 0; i < Debug.LogQueue.Count; i++)
                    {
                        ShowLog(Debug.LogQueue.Dequeue());
                    }
                }
            }
            if (Debug.LogFadeout)
            {
                RunTime += Time.deltaTime;
                if (RunTime > StayTime)
                {

                    // Alpha stays 1 for StayTime seconds, then falls to 0 over FadeoutTime; at a
                    // RunTime of 5.5 it is 0.5.
                    Mask.color = new Color(0, 0, 0, Mathf.Max(0, 1 - (RunTime - StayTime) / FadeoutTime));
                }
            }
            TextBox.enabled = Debug.LogInScreen;
        }

        void ShowLog(Log log)
        {

            Count++;

            RunTime = 0;
            Mask.color = Color.black;
            string color = null;
            switch ((Level)log.Level)
            {
                case Level.Log:
                    color = "#ffffff";
                    break;
                case Level.Warning:
                    color = "#ffcc00";
                    break;
                case Level.Error:
                    color = "#ff0000";
                    break;
            }
            // Removes the oldest entry, which is everything up to and including its "</color>"
            // tag, 8 characters long. Each entry starts with a newline.
            if (Count > LineLimit)
            {
                TextBox.text = TextBox.text.Substring(TextBox.text.IndexOf("</color>") + 8);
            }
            TextBox.text += $"<color={color}>{"\n" + log.Msg}</color>";
        }
    }
}
