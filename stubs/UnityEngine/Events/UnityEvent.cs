// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvents that call their listeners in order; and for the editor's
// UnityEventTools.AddPersistentListener, with which a scene or prefab is given its inspector listeners: Instantiate carries those
// over to the copy, and RemoveAllListeners keeps them, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> listeners = new List<Delegate>();
        internal readonly List<Delegate> persistent = new List<Delegate>();

        public void RemoveAllListeners() { listeners.RemoveAll(l => !persistent.Contains(l)); }
        internal Delegate[] Calls() { return listeners.ToArray(); }

        internal void Add(Delegate call, bool persists = false)
        {
            listeners.Add(call);
            if (persists) persistent.Add(call);
        }

        /// <summary>A copy holding the persistent listeners, each bound to the copy of its target where the target was copied too.</summary>
        internal UnityEventBase Copy(Func<object, object> remap)
        {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            foreach (Delegate call in persistent)
            {
                object target = remap(call.Target);
                Delegate bound = target == call.Target ? call : Delegate.CreateDelegate(call.GetType(), target, call.Method);
                copy.listeners.Add(bound);
                copy.persistent.Add(bound);
            }
            return copy;
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void Invoke() { foreach (UnityAction a in Calls()) a(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void Invoke(T0 arg0) { foreach (Delegate a in Calls()) if (a is UnityAction<T0> call) call(arg0); else ((UnityAction)a)(); }
    }
}

namespace UnityEditor.Events
{
    using UnityEngine.Events;

    public static class UnityEventTools
    {
        public static void AddPersistentListener(UnityEvent unityEvent, UnityAction call) { unityEvent.Add(call, true); }
        public static void AddPersistentListener<T0>(UnityEvent<T0> unityEvent, UnityAction<T0> call) { unityEvent.Add(call, true); }
        /// <summary>A listener that takes none of the event's arguments.</summary>
        public static void AddVoidPersistentListener(UnityEventBase unityEvent, UnityAction call) { unityEvent.Add(call, true); }
    }
}
