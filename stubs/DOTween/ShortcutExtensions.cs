// Stand-in for DOTween's ShortcutExtensions (Transform) and DOTweenModuleUI (Image, Text, CanvasGroup): the DO... tween makers.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Values.V3(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return Values.F(target, () => target.localScale.y,
                v => { Vector3 s = target.localScale; s.y = v; target.localScale = s; }, endValue, duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Values.V3(target, () => target.localPosition,
                v => target.localPosition = snapping ? new Vector3(Values.Snap(v.x), Values.Snap(v.y), Values.Snap(v.z)) : v,
                endValue, duration);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Values.F(target, () => target.localPosition.x,
                v => { Vector3 p = target.localPosition; p.x = snapping ? Values.Snap(v) : v; target.localPosition = p; },
                endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Values.F(target, () => target.localPosition.y,
                v => { Vector3 p = target.localPosition; p.y = snapping ? Values.Snap(v) : v; target.localPosition = p; },
                endValue, duration);
        }

        /// <summary>Fast mode: each Euler angle takes the short way (at most 180 degrees) unless the tween is relative.</summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return new TweenerCore<Vector3>(target, () => target.localEulerAngles, v => target.localRotation = Quaternion.Euler(v),
                endValue, duration, Values.Lerp, Values.Add,
                (s, e) => new Vector3(s.x + Values.Short(e.x - s.x), s.y + Values.Short(e.y - s.y), s.z + Values.Short(e.z - s.z)));
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return new TweenerCore<Color>(target, () => target.color, v => target.color = v, endValue, duration,
                (a, b, t) => new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t),
                (a, b) => new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a));
        }

        public static Tweener DOFade(this Image target, float endValue, float duration) { return FadeGraphic(target, endValue, duration); }
        public static Tweener DOFade(this Text target, float endValue, float duration) { return FadeGraphic(target, endValue, duration); }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Values.F(target, () => target.alpha, v => target.alpha = v, endValue, duration);
        }

        /// <summary>Types endValue over the current text: as time passes its first chars replace the old text, whose rest is dropped by the end.</summary>
        public static Tweener DOText(this Text target, string endValue, float duration, bool richTextEnabled = true,
            ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            // richTextEnabled, scrambleMode and scrambleChars are ignored here, so a rich-text tag
            // in endValue is typed out one char at a time, whereas DOTween with richTextEnabled
            // true keeps such tags whole.
            return new TweenerCore<string>(target, () => target.text ?? "", v => target.text = v, endValue ?? "", duration,
                (a, b, t) =>
                {
                    int n = (int)Math.Round(Math.Max(a.Length, b.Length) * t);
                    return b.Substring(0, Math.Min(n, b.Length)) + (a.Length > n ? a.Substring(n) : "");
                },
                (a, b) => a + b);
        }

        static Tweener FadeGraphic(Graphic target, float endValue, float duration)
        {
            return Values.F(target, () => target.color.a, v => { Color c = target.color; c.a = v; target.color = c; }, endValue, duration);
        }
    }

    internal static class Values
    {
        internal static Tweener F(UnityEngine.Object target, Func<float> get, Action<float> set, float end, float duration)
        {
            return new TweenerCore<float>(target, get, set, end, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b);
        }

        internal static Tweener V3(UnityEngine.Object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration)
        {
            return new TweenerCore<Vector3>(target, get, set, end, duration, Lerp, Add);
        }

        internal static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        internal static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        internal static float Snap(float v) { return (float)Math.Round(v); }

        internal static float Short(float d)
        {
            d %= 360f;
            return d > 180f ? d - 360f : d < -180f ? d + 360f : d;
        }
    }
}
