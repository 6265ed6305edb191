// Stand-in for UnityEngine.Component and Behaviour: a part of a GameObject, looking up its siblings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        /// <summary>
        /// This returns the GameObject even after the component has been destroyed, since
        /// destroying a component does not clear it; Unity throws a MissingReferenceException when
        /// a destroyed component's gameObject is read.
        /// </summary>
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go == null ? null : go.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool CompareTag(string tag) { return go.CompareTag(tag); }
        internal override string NameGet() { return go != null ? go.name : base.NameGet(); }
        internal override void NameSet(string value) { if (go != null) go.name = value; else base.NameSet(value); }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return go.GetComponentInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type type) { return go.GetComponentsInChildren(type); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(List<T> result) { go.GetComponentsInChildren(result); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour mb) Engine.UpdateEnabledState(mb);
                else if (this is Animator a && !value) a.Rewind();
            }
        }

        public bool isActiveAndEnabled { get { return on && go != null && go.activeInHierarchy; } }
    }
}
