/*
 * Yield instructions for coroutines that wait on a DOTween tween. Unity polls keepWaiting each
 * frame and resumes the coroutine once it turns false. Each one also requires t.active, so killing
 * the tween ends every wait at once, whatever else is pending.
 */
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTweenCYInstruction
    {
        public class WaitForCompletion : CustomYieldInstruction
        {
            private readonly Tween t;

            public WaitForCompletion(Tween tween)
            {
                t = tween;
            }

            public override bool keepWaiting
            {
                get { return t.active && !t.IsComplete(); }
            }
        }

        public class WaitForRewind : CustomYieldInstruction
        {
            private readonly Tween t;

            public WaitForRewind(Tween tween)
            {
                t = tween;
            }

            public override bool keepWaiting
            {
                // Waits until the tween has played once and position times (completed loops + 1)
                // reaches 0. For example, position 0.4 after 1 completed loop gives 0.8 and keeps
                // waiting.
                get { return t.active && (!t.playedOnce || t.position * (t.CompletedLoops() + 1) > 0); }
            }
        }

        public class WaitForKill : CustomYieldInstruction
        {
            private readonly Tween t;

            public WaitForKill(Tween tween)
            {
                t = tween;
            }

            public override bool keepWaiting
            {
                get { return t.active; }
            }
        }

        public class WaitForElapsedLoops : CustomYieldInstruction
        {
            private readonly Tween t;
            private readonly int elapsedLoops;

            public WaitForElapsedLoops(Tween tween, int elapsedLoops)
            {
                t = tween;
                this.elapsedLoops = elapsedLoops;
            }

            public override bool keepWaiting
            {
                // With elapsedLoops of 0 or less the wait ends on the first check.
                get { return t.active && t.CompletedLoops() < elapsedLoops; }
            }
        }

        public class WaitForPosition : CustomYieldInstruction
        {
            private readonly Tween t;
            private readonly float position;

            public WaitForPosition(Tween tween, float position)
            {
                t = tween;
                this.position = position;
            }

            public override bool keepWaiting
            {
                // Compares position times (completed loops + 1) with the target: position 0.8
                // after 1 completed loop gives 1.6, which ends a wait for 1.5.
                get { return t.active && t.position * (t.CompletedLoops() + 1) < position; }
            }
        }

        public class WaitForStart : CustomYieldInstruction
        {
            private readonly Tween t;

            public WaitForStart(Tween tween)
            {
                t = tween;
            }

            public override bool keepWaiting
            {
                get { return t.active && !t.playedOnce; }
            }
        }
    }
}
