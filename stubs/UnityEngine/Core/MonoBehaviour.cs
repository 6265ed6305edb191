// Stand-in for UnityEngine.MonoBehaviour and its yield instructions: coroutines and Invoke by name on the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, enabledState;

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName, value == null ? -1 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            object r = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            return r is IEnumerator e ? Engine.StartCoroutine(this, e, methodName) : null;
        }
        public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutines(c => c.owner == this && c.root == routine); }
        public void StopCoroutine(string methodName) { Engine.StopCoroutines(c => c.owner == this && c.methodName == methodName); }

        public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, repeat = -1 }); }
        /// <summary>
        /// A repeatRate of zero or below is queued as given, unlike Unity, which throws when the
        /// rate is not above 0.00001.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate }); }
        public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
        public bool IsInvoking(string methodName) { return Engine.invokes.Exists(i => i.owner == this && i.method == methodName); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitFor;
        internal float resumeAt;
        internal int steppedFrame = -1;
        internal bool done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float waitTime;
        float until = -1;
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        public override bool keepWaiting
        {
            get
            {
                if (until < 0) until = Time.realtimeSinceStartup + waitTime;
                if (Time.realtimeSinceStartup < until) return true;
                until = -1;
                return false;
            }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal Action<AsyncOperation> step;
        internal bool finished;
        internal float progressValue;
        public bool isDone { get { return finished; } }
        public float progress { get { return finished ? 1f : progressValue; } }
        public bool allowSceneActivation { get; set; } = true;
        internal void Finish() { finished = true; }
    }
}
