// Stand-in for UnityEngine.GameObject: a named, tagged holder of components in a Transform hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform tr;
        internal bool self = true, placeholder, asset;
        internal string sceneName;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool rect, bool asset = false)
        {
            this.name = name;
            this.asset = asset;
            tr = rect ? new RectTransform() : new Transform();
            tr.go = this;
            components.Add(tr);
            if (!asset) { sceneName = SceneManagement.SceneManager.activeName; Engine.objects.Add(this); }
        }

        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is accepted here, and FindWithTag simply finds nothing for an unknown tag.
        /// Unity throws when a tag that is not defined in the project is assigned or searched for.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get { return self; } }
        public bool activeInHierarchy { get { return !destroyed && !asset && self && (tr.parent == null || tr.parent.go.activeInHierarchy); } }
        public bool CompareTag(string tag) { return this.tag == tag; }

        public void SetActive(bool value)
        {
            if (self == value) return;
            bool before = activeInHierarchy;
            self = value;
            if (before != activeInHierarchy) Engine.HierarchyActiveChanged(this, !before);
        }

        /// <summary>Stand-in only: a root placeholder object (see DESIGN.md) holding the given components.</summary>
        public static GameObject CreatePlaceholder(string name, params Type[] components)
        {
            var go = new GameObject(name, components.Any(IsUIType) || components.Contains(typeof(RectTransform))) { placeholder = true };
            foreach (Type t in components) if (!typeof(Transform).IsAssignableFrom(t)) go.AddComponent(t);
            return go;
        }

        internal static GameObject PlaceholderAsset(string name)
        {
            return new GameObject(name, false, true) { placeholder = true };
        }

        internal static bool IsUIType(Type t)
        {
            for (Type b = t; b != null; b = b.BaseType)
                if (b.FullName == "UnityEngine.EventSystems.UIBehaviour" || b.FullName == "UnityEngine.Canvas" || b == typeof(RectTransform)) return true;
            return false;
        }

        /// <summary>Fills placeholder fields only while a scene or prefab is being built: a component the code adds at run time gets its defaults, as in Unity.</summary>
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T), Placeholders.authoring > 0); }

        /// <summary>
        /// RequireComponent attributes are ignored here, so no required components are added
        /// alongside. Unity adds them automatically when the component is added.
        /// </summary>
        internal Component AddComponent(Type type, bool fill = true)
        {
            if (type == typeof(Transform)) return tr;
            if (IsUIType(type) && !(tr is RectTransform)) tr.BecomeRect();
            if (type == typeof(RectTransform)) return tr;
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (placeholder && fill) Placeholders.Fill(c);
            if (c is MonoBehaviour mb) Engine.Register(mb);
            if (c is Collider col) Physics.colliders.Add(col);
            if (c is Animator a) Engine.animators.Add(a);
            return c;
        }

        public T GetComponent<T>()
        {
            object c = GetComponent(typeof(T));
            return c == null ? default(T) : (T)c;
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            // On a placeholder object, asking for a concrete component type that is not present
            // adds it and returns the new instance, where Unity would return null.
            if (placeholder && !type.IsAbstract && !type.IsInterface && typeof(Component).IsAssignableFrom(type)) return AddComponent(type);
            return null;
        }

        internal T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }

        public T GetComponentInChildren<T>(bool includeInactive = false) { return Collect<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Collect<T>(includeInactive).ToArray(); }
        internal Component[] GetComponentsInChildren(Type type) { return Collect<Component>(false).Where(type.IsInstanceOfType).ToArray(); }
        internal void GetComponentsInChildren<T>(List<T> result) { result.Clear(); result.AddRange(Collect<T>(false)); }

        IEnumerable<T> Collect<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy && !asset) yield break;
            foreach (Component c in components.ToArray()) if (c is T t && !c.destroyed) yield return t;
            foreach (Transform child in tr.children.ToArray())
                foreach (T t in child.go.Collect<T>(includeInactive)) yield return t;
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = tr; t != null; t = t.parent)
                if (t.go.activeInHierarchy || asset)
                    foreach (Component c in t.go.components) if (c is T r && !c.destroyed) return r;
            return default(T);
        }

        /// <summary>An active object by name, or by path from a root ("a/b").</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                string path = name.TrimStart('/');
                int cut = path.IndexOf('/');
                foreach (GameObject root in Engine.objects.ToArray())
                    if (root.tr.parent == null && root.activeInHierarchy && root.name == path.Substring(0, cut))
                    {
                        Transform t = root.tr.FindExisting(path.Substring(cut + 1));
                        if (t != null && t.go.activeInHierarchy) return t.go;
                    }
                return null;
            }
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }
    }
}
