// Stand-in for Unity's player loop and UnityEngine.Time: frames stepped by the caller, with a fixed 0.02 s step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Stand-in only: runs the player loop one frame at a time.</summary>
    public static class Engine
    {
        public const float FrameStep = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        internal static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        internal static readonly List<Animator> animators = new List<Animator>();
        static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo>();
        static float fixedLeft;

        internal class Invocation { public MonoBehaviour owner; public string method; public float due, repeat; }

        /// <summary>Raised once per frame after Update (tweens run on it).</summary>
        public static event Action Tick;
        /// <summary>Raised at the end of each frame, before the frame's destroys.</summary>
        public static event Action FrameEnd;
        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }
        /// <summary>Exceptions thrown by engine messages, coroutines and invokes (each also logged, as Unity does).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static void Step()
        {
            Time.Advance();
            Input.NextFrame();
            SceneManagement.SceneManager.ProcessPending();
            foreach (AsyncOperation op in operations.ToArray()) { op.step?.Invoke(op); if (op.isDone) operations.Remove(op); }
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.started && mb.awoken && !mb.destroyed && mb.enabled && mb.go.activeInHierarchy) { mb.started = true; Send(mb, "Start"); }
            fixedLeft += Time.deltaTime;
            while (fixedLeft >= Time.fixedDeltaTime - 1e-5f && Time.fixedDeltaTime > 0)
            {
                fixedLeft -= Time.fixedDeltaTime;
                Time.inFixed = true;
                SendAll("FixedUpdate");
                Physics.Simulate();
                Time.inFixed = false;
            }
            SendAll("Update");
            Raise(Tick);
            RunCoroutines();
            RunInvokes();
            foreach (Animator a in animators.ToArray()) if (!a.destroyed) a.Advance(Time.deltaTime);
            SendAll("LateUpdate");
            Renderer.Cull();
            Raise(FrameEnd);
            foreach (var d in destroys.ToArray())
                if (d.Value <= Time.time + 1e-5f) { destroys.Remove(d); if (d.Key) DestroyNow(d.Key); }
        }

        static void Raise(Action handlers)
        {
            if (handlers == null) return;
            try { handlers(); } catch (Exception e) { LogException(e); }
        }

        public static void Step(int frames) { for (int i = 0; i < frames; i++) Step(); }
        public static void RunFor(float seconds) { Step((int)Math.Ceiling(seconds / FrameStep - 1e-4)); }
        public static bool RunUntil(Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames && !condition(); i++) Step();
            return condition();
        }

        /// <summary>Destroys every object and clears scenes, time, input and timers.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) if (go && go.tr.parentT == null) DestroyNow(go);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); operations.Clear(); animators.Clear();
            Exceptions.Clear(); fixedLeft = 0; QuitRequested = false; Placeholders.suspended = Placeholders.depth = 0;
            Debug.unityLogger.logEnabled = true;
            Time.Reset(); Input.Reset(); Physics.Reset(); Resources.Reset(); AssetBundle.Reset();
            SceneManagement.SceneManager.Reset();
            Application.platform = RuntimePlatform.WindowsEditor;
        }

        internal static void Quit()
        {
            QuitRequested = true;
            foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.awoken && !mb.destroyed) Send(mb, "OnApplicationQuit");
        }

        static void SendAll(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && !mb.destroyed && mb.enabled && mb.go.activeInHierarchy) Send(mb, message);
        }

        internal static void LogException(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Exceptions.Add(e);
            // Exceptions are logged here as errors through Debug.LogError, while Unity logs an
            // exception thrown from a message, coroutine or invoke through Debug.LogException with
            // the Exception log type.
            Debug.LogError(e);
        }

        /// <summary>A method by name declared on the type or a base below MonoBehaviour; parameterCount -1 takes any.</summary>
        internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            var key = Tuple.Create(type, name, parameterCount);
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && !m.IsGenericMethodDefinition && (parameterCount < 0 || m.GetParameters().Length == parameterCount))
                    .OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            return methods[key] = found;
        }

        /// <summary>Calls a message on a behaviour if it declares it; a message returning IEnumerator runs as a coroutine.</summary>
        internal static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo m = FindMethod(mb.GetType(), message, args.Length) ?? (args.Length > 0 ? FindMethod(mb.GetType(), message, 0) : null);
            if (m == null) return;
            try
            {
                object r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : args);
                if (r is IEnumerator e) StartCoroutine(mb, e, null);
            }
            catch (Exception e) { LogException(e); }
        }

        internal static void Register(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            if (mb.go.activeInHierarchy) Awaken(mb);
        }

        static void Awaken(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            if (mb.enabled && !mb.enabledState && !mb.destroyed && mb.go.activeInHierarchy) { mb.enabledState = true; Send(mb, "OnEnable"); }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.enabledState) return;
            mb.enabledState = false;
            Send(mb, "OnDisable");
        }

        internal static void UpdateEnabledState(MonoBehaviour mb)
        {
            if (mb.destroyed || !mb.go.activeInHierarchy) return;
            if (!mb.awoken || mb.enabled) Awaken(mb); else Disable(mb);
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform c in go.tr.children.ToArray()) foreach (GameObject g in Subtree(c.go)) yield return g;
        }

        internal static void HierarchyActiveChanged(GameObject root, bool active)
        {
            foreach (GameObject go in Subtree(root).ToArray())
                foreach (Component c in go.components.ToArray())
                {
                    if (c is Animator a && !active) a.Rewind();
                    if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                    if (active) { if (go.activeInHierarchy) Awaken(mb); }
                    else { Disable(mb); StopCoroutines(x => x.owner == mb); }
                }
        }

        internal static void QueueDestroy(Object obj, float delay) { destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay)); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                GameObject[] all = Subtree(go).ToArray();
                if (go.activeInHierarchy) HierarchyActiveChanged(go, false);
                foreach (GameObject g in all)
                    foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Send(mb, "OnDestroy");
                go.tr.parentT?.children.Remove(go.tr);
                go.tr.parentT = null;
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.components) Forget(c);
                    g.destroyed = true;
                    objects.Remove(g);
                }
            }
            else if (obj is Component c && !(obj is Transform))
            {
                if (c is MonoBehaviour mb) { Disable(mb); if (mb.awoken) Send(mb, "OnDestroy"); }
                c.go.components.Remove(c);
                Forget(c);
            }
            else if (!(obj is Transform)) obj.destroyed = true;
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour mb)
            {
                behaviours.Remove(mb);
                invokes.RemoveAll(i => i.owner == mb);
                StopCoroutines(x => x.owner == mb);
            }
            if (c is Collider col) Physics.Forget(col);
            if (c is Animator a) animators.Remove(a);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, root = routine, methodName = methodName };
            c.stack.Push(routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(Predicate<Coroutine> match)
        {
            foreach (Coroutine c in coroutines) if (match(c)) c.done = true;
        }

        static void Advance(Coroutine c)
        {
            c.steppedFrame = Time.frameCount;
            c.waitFor = null;
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { LogException(e); c.done = true; break; }
                if (c.done) break;
                if (!more) { c.stack.Pop(); if (c.stack.Count == 0) c.done = true; continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
                c.waitFor = y;
                return;
            }
        }

        /// <summary>Resumes, after Update, each coroutine whose wait is over (not one already stepped this frame).</summary>
        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || !c.owner) { c.done = true; continue; }
                object w = c.waitFor;
                bool ready;
                if (c.steppedFrame == Time.frameCount) ready = false;
                else if (w is WaitForSeconds) ready = Time.time >= c.resumeAt - 1e-5f;
                else if (w is Coroutine other) ready = other.done;
                else if (w is AsyncOperation op) ready = op.isDone;
                else ready = true;
                if (ready) Advance(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || Time.time < i.due - 1e-5f) continue;
                if (!i.owner) { invokes.Remove(i); continue; }
                if (i.repeat < 0) invokes.Remove(i); else i.due += Math.Max(i.repeat, FrameStep);
                MethodInfo m = FindMethod(i.owner.GetType(), i.method, 0);
                if (m == null) { Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called."); continue; }
                try { m.Invoke(i.owner, null); } catch (Exception e) { LogException(e); }
            }
        }
    }

    public static class Time
    {
        static float scale = 1;
        internal static bool inFixed;
        public static float timeScale { get { return scale; } set { scale = value; } }
        /// <summary>
        /// Outside FixedUpdate, every frame reports exactly FrameStep times timeScale, for example
        /// 0.01 at a scale of 0.5. Unity measures the real length of the last frame instead.
        /// </summary>
        public static float deltaTime { get { return inFixed ? fixedDeltaTime : Engine.FrameStep * scale; } }
        public static float fixedDeltaTime { get; set; } = Engine.FrameStep;
        /// <summary>
        /// This value is the frame's time even during FixedUpdate, whereas Unity returns fixedTime
        /// there.
        /// </summary>
        public static float time { get; private set; }
        internal static float unscaledTime { get; private set; }
        /// <summary>
        /// This is not a real clock here: it grows by exactly FrameStep per stepped frame, ignoring
        /// timeScale. In Unity it follows wall-clock time.
        /// </summary>
        internal static float realtimeSinceStartup { get { return unscaledTime; } }
        internal static int frameCount { get; private set; }

        internal static void Advance() { frameCount++; time += Engine.FrameStep * scale; unscaledTime += Engine.FrameStep; }
        internal static void Reset() { scale = 1; time = 0; unscaledTime = 0; frameCount = 0; fixedDeltaTime = Engine.FrameStep; }
    }
}
