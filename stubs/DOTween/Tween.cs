// Stand-in for DOTween's Tween, Tweener, callbacks and enums: tween state, stepped once per frame by the player loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    public enum LoopType { Restart, Yoyo }
    /// <summary>
    /// Only these two eases exist in this stub, with DOTween's numbers; Goto applies OutQuad,
    /// DOTween's default, to every ease that is not Linear.
    /// </summary>
    public enum Ease { Linear = 1, OutQuad = 6 }
    public enum RotateMode { Fast }
    public enum ScrambleMode { None }

    public abstract class Tween
    {
        // Public here (internal in DOTween): the project's DOTweenCYInstruction reads them.
        public bool active { get; internal set; } = true;
        public bool playedOnce { get; internal set; }
        /// <summary>Time inside the current loop, in seconds.</summary>
        public float position { get; internal set; }

        internal UnityEngine.Object target;
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal bool autoKill = true, isRelative, isPlaying = true, isBackwards, isComplete, creationLocked, startupDone;
        internal int completedLoops;
        internal double progress; // elapsed loops, 0..loops
        internal TweenCallback onStart, onPlay, onPause, onRewind, onUpdate, onStepComplete, onComplete, onKill;
        internal TweenCallback<int> onWaypointChange; // only path tweens reach waypoints; none are made here

        internal abstract void Startup();
        internal abstract void Apply(float t);

        internal void Step(float dt)
        {
            creationLocked = true;
            double by = duration > 0 ? dt / duration : (loops < 0 ? 1 : loops);
            Goto(isBackwards ? progress - by : progress + by);
        }

        internal void Goto(double to)
        {
            if (!startupDone) { startupDone = true; Startup(); }
            if (!playedOnce)
            {
                playedOnce = true;
                Fire(onStart); if (!active) return;
                Fire(onPlay); if (!active) return;
            }
            const double eps = 1e-5;
            double from = progress;
            if (loops >= 0 && to >= loops - eps) to = loops;
            if (to < eps) to = 0;
            int prevLoops = completedLoops;
            bool wasComplete = isComplete, wasRewound = from <= 0, wasPlaying = isPlaying;
            progress = to;
            isComplete = loops >= 0 && to >= loops;
            completedLoops = isComplete ? loops : (int)Math.Floor(to + eps);
            int loopIndex = isComplete ? loops - 1 : completedLoops;
            float p = (float)Math.Min(1, Math.Max(0, to - loopIndex));
            position = p * duration;
            int steps = isBackwards
                ? (int)(Math.Ceiling(from - eps) - Math.Ceiling(to - eps))
                : completedLoops - prevLoops;
            if (isPlaying) isPlaying = isBackwards ? to > 0 : !isComplete;

            if (loopType == LoopType.Yoyo && loopIndex % 2 == 1) p = 1 - p;
            if (target == null) { Kill(); return; }
            Apply(ease == Ease.Linear ? p : -p * (p - 2));

            Fire(onUpdate); if (!active) return;
            if (to <= 0 && !wasRewound) { Fire(onRewind); if (!active) return; }
            for (int i = 0; i < steps; i++) { Fire(onStepComplete); if (!active) return; }
            if (isComplete && !wasComplete) { Fire(onComplete); if (!active) return; }
            if (!isPlaying && wasPlaying && (!isComplete || !autoKill)) { Fire(onPause); if (!active) return; }
            if (isComplete && autoKill) Kill();
        }

        internal void Kill()
        {
            if (!active) return;
            active = false;
            isPlaying = false;
            Fire(onKill);
        }

        internal void Play()
        {
            if (isPlaying || (isBackwards ? progress <= 0 : isComplete)) return;
            isPlaying = true;
            if (playedOnce) Fire(onPlay);
        }

        internal void Pause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            Fire(onPause);
        }

        // Callback errors are logged and the tween goes on, as DOTween's safe mode does.
        internal static void Fire(TweenCallback callback)
        {
            if (callback == null) return;
            try { callback(); }
            catch (Exception e) { UnityEngine.Debug.LogWarning("An error inside a tween callback was taken care of > " + e); }
        }
    }

    public abstract class Tweener : Tween
    {
        internal Tweener() { }
    }

    internal sealed class TweenerCore<T> : Tweener
    {
        readonly Func<T> getter;
        readonly Action<T> setter;
        readonly Func<T, T, float, T> lerp;
        readonly Func<T, T, T> add;
        readonly Func<T, T, T> absoluteEnd;
        readonly T endValue;
        T start, end;

        internal TweenerCore(UnityEngine.Object target, Func<T> getter, Action<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add, Func<T, T, T> absoluteEnd = null)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
            this.add = add;
            this.absoluteEnd = absoluteEnd;
            TweenManager.Add(this);
        }

        internal override void Startup()
        {
            if (target == null) return;
            start = getter();
            end = isRelative ? add(start, endValue) : absoluteEnd != null ? absoluteEnd(start, endValue) : endValue;
        }

        internal override void Apply(float t) { setter(lerp(start, end, t)); }
    }

    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            tweens.Add(t);
            Engine.Tick -= Update;
            Engine.Tick += Update;
        }

        static void Update()
        {
            // Only Time.deltaTime drives tweens here: DOTween's global and per-tween time scales
            // and its unscaled and fixed update types have no counterpart in this stub.
            float dt = Time.deltaTime;
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active) continue;
                if (t.target == null) t.Kill();
                else if (t.isPlaying)
                {
                    // A failing target is killed, as DOTween's safe mode does.
                    try { t.Step(dt); }
                    catch (Exception e) { UnityEngine.Debug.LogWarning("A tween was killed after an error > " + e); t.Kill(); }
                }
            }
            tweens.RemoveAll(t => !t.active);
        }
    }
}
