// Stand-in for Object.Instantiate's copy and for the placeholder rules of DESIGN.md (assets the repo does not hold).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? pos, Quaternion? rot)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null)
            {
                // Any other asset gets a shallow MemberwiseClone, so its arrays and other
                // reference fields are shared with the original, whereas Unity copies the asset's
                // serialized data into new values.
                var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject root;
            Placeholders.suspended++;
            try
            {
                root = CopyTree(src, map, null);
                foreach (var pair in new List<KeyValuePair<Object, Object>>(map))
                    if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            }
            finally { Placeholders.suspended--; }
            root.name = src.name + "(Clone)";
            Transform t = root.tr;
            if (parent != null) t.SetParent(parent, false);
            if (pos.HasValue) { t.position = pos.Value; t.rotation = rot.Value; }
            else if (parent == null || worldSpace) { t.position = src.tr.position; t.rotation = src.tr.rotation; }
            if (src.self) root.SetActive(true);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map, Transform parent)
        {
            var g = new GameObject(src.name, src.tr is RectTransform) { placeholder = src.placeholder, tag = src.tag, layer = src.layer };
            g.self = parent != null && src.self;
            if (parent != null) { g.tr.parentT = parent; parent.children.Add(g.tr); }
            map[src] = g;
            map[src.tr] = g.tr;
            g.tr.localRot = src.tr.localRot;
            g.tr.scale = src.tr.scale;
            if (g.tr is RectTransform r) r.CopyFrom((RectTransform)src.tr); else g.tr.localPos = src.tr.localPos;
            foreach (Component c in src.components.ToArray())
                if (!(c is Transform) && !c.destroyed) map[c] = g.AddComponent(c.GetType());
            foreach (Transform child in src.tr.children.ToArray()) CopyTree(child.go, map, g.tr);
            return g;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            bool engine = false;
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(Fields))
                    if (engine || Serialized(f)) f.SetValue(dst, Remap(f.GetValue(src), map, 0));
            }
            if (src is Behaviour b) ((Behaviour)dst).enabled = b.enabled;
        }

        /// <summary>Unity's rule: public or [SerializeField], not static, readonly or [NonSerialized], of a type Unity serializes.</summary>
        internal static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
            Type t = f.FieldType;
            if (t.IsArray) t = t.GetElementType();
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) t = t.GetGenericArguments()[0];
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || typeof(UnityEventBase).IsAssignableFrom(t)
                || (t.IsValueType && t.Assembly == typeof(Object).Assembly) || (Plain(t) && !typeof(IDictionary).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t));
        }

        static bool Plain(Type t) { return t.IsDefined(typeof(SerializableAttribute), false); }

        static object Remap(object value, Dictionary<Object, Object> map, int depth)
        {
            // A null stays null, whereas Unity's serializer gives a null field of a serializable
            // plain class a new instance in the copy.
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return value;
            if (value is Object o) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            if (value is UnityEventBase ev) return ev.Copy(target => Remap(target, map, depth + 1));
            if (depth > 10) return value;
            if (value is Array a)
            {
                Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map, depth + 1), i);
                return copy;
            }
            Type t = value.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)value) list.Add(Remap(e, map, depth + 1));
                return list;
            }
            if (t.IsValueType || !Plain(t) || t.Assembly == typeof(Object).Assembly || value is IDictionary || value is Delegate) return value;
            object clone = RuntimeHelpers.GetUninitializedObject(t);
            for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
                foreach (FieldInfo f in b.GetFields(Fields))
                    f.SetValue(clone, Serialized(f) ? Remap(f.GetValue(value), map, depth + 1) : f.GetValue(value));
            return clone;
        }
    }

    internal static class Placeholders
    {
        internal static int suspended, depth, authoring;

        internal static GameObject Child(Transform parent, string name)
        {
            var g = new GameObject(name, parent is RectTransform, parent.go.asset) { placeholder = true };
            g.tr.parentT = parent;
            parent.children.Add(g.tr);
            return g;
        }

        /// <summary>A blank asset of the type, or null if the type cannot be made.</summary>
        internal static Object Blank(Type t, string name)
        {
            if (t.IsAbstract || t.IsInterface || typeof(Component).IsAssignableFrom(t) || t == typeof(GameObject)) return null;
            Object o;
            if (t == typeof(TextAsset)) o = new TextAsset(new byte[0]);
            else if (typeof(ScriptableObject).IsAssignableFrom(t)) o = ScriptableObject.CreateInstance(t);
            else { try { o = (Object)Activator.CreateInstance(t, true); } catch { return null; } }
            o.name = name;
            return o;
        }

        /// <summary>Fills the null serialized Object fields an inspector shows (not [HideInInspector]) of a component added to a placeholder; arrays and lists become empty.</summary>
        internal static void Fill(Component c)
        {
            // Unity leaves an unassigned reference field null. Here such a field gets a blank
            // asset or a new child object, except while Instantiate is copying (suspended) and
            // beyond three nested fillings.
            if (suspended > 0 || depth >= 3) return;
            depth++;
            try
            {
                for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                {
                    bool engine = t.Assembly == typeof(Object).Assembly;
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!(Cloner.Serialized(f) || (engine && f.Name.EndsWith("k__BackingField") && !f.IsStatic)) || f.IsDefined(typeof(HideInInspector), true) || f.GetValue(c) != null) continue;
                        object v = Make(f.FieldType, f.Name.StartsWith("<") ? f.Name.Substring(1, f.Name.IndexOf('>') - 1) : f.Name, c);
                        if (v != null) f.SetValue(c, v);
                    }
                }
            }
            finally { depth--; }
        }

        static object Make(Type ft, string name, Component owner)
        {
            if (ft.IsArray) return Array.CreateInstance(ft.GetElementType(), 0);
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(ft);
            if (!typeof(Object).IsAssignableFrom(ft)) return null;
            if (ft == typeof(GameObject)) return Child(owner.transform, name);
            if (typeof(Component).IsAssignableFrom(ft))
            {
                if (ft.IsAbstract || ft.IsInterface) return null;
                GameObject g = Child(owner.transform, name);
                return g.AddComponent(ft);
            }
            return Blank(ft, name);
        }
    }
}
