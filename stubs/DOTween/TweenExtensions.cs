// Stand-in for DOTween's TweenSettingsExtensions and TweenExtensions: chained settings, callbacks and play control.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        // Like DOTween, settings that shape the tween are ignored once it has started updating.
        static bool Locked(Tween t) { return t == null || !t.active || t.creationLocked; }

        public static T SetLoops<T>(this T t, int loops) where T : Tween { return SetLoops(t, loops, LoopType.Restart); }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            if (Locked(t)) return t;
            t.loops = loops < -1 ? -1 : loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetRelative<T>(this T t) where T : Tween { return SetRelative(t, true); }

        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween
        {
            if (!Locked(t)) t.isRelative = isRelative;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            if (!Locked(t)) t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t != null && t.active) t.ease = ease;
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { if (t != null && t.active) t.onStart = action; return t; }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { if (t != null && t.active) t.onPlay = action; return t; }
        public static T OnPause<T>(this T t, TweenCallback action) where T : Tween { if (t != null && t.active) t.onPause = action; return t; }
        public static T OnRewind<T>(this T t, TweenCallback action) where T : Tween { if (t != null && t.active) t.onRewind = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { if (t != null && t.active) t.onUpdate = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { if (t != null && t.active) t.onStepComplete = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { if (t != null && t.active) t.onComplete = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { if (t != null && t.active) t.onKill = action; return t; }
        public static T OnWaypointChange<T>(this T t, TweenCallback<int> action) where T : Tween { if (t != null && t.active) t.onWaypointChange = action; return t; }
    }

    public static class TweenExtensions
    {
        // A null or killed tween is ignored silently, as with DOTween's default log level (errors only).
        static bool Valid(Tween t) { return t != null && t.active; }

        public static T Play<T>(this T t) where T : Tween { if (Valid(t)) t.Play(); return t; }
        public static T Pause<T>(this T t) where T : Tween { if (Valid(t)) t.Pause(); return t; }

        public static void PlayForward(this Tween t)
        {
            if (!Valid(t)) return;
            t.isBackwards = false;
            t.Play();
        }

        public static void PlayBackwards(this Tween t)
        {
            if (!Valid(t)) return;
            t.isBackwards = true;
            t.Play();
        }

        /// <summary>With complete, the tween first jumps to its end (firing OnComplete); infinite loops have no end.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (!Valid(t)) return;
            if (complete && t.loops >= 0 && !t.isComplete)
            {
                t.isBackwards = false;
                t.Goto(t.loops);
            }
            t.Kill();
        }

        public static bool IsComplete(this Tween t) { return Valid(t) && t.isComplete; }
        public static int CompletedLoops(this Tween t) { return Valid(t) ? t.completedLoops : 0; }
    }
}
