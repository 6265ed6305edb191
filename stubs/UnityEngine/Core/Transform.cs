// Stand-in for UnityEngine.Transform and RectTransform: position, rotation and scale in a parent-child hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPos = Vector3.zero, scale = Vector3.one;
        internal Quaternion localRot = Quaternion.identity;

        internal Transform() { }

        internal virtual Vector3 LocalPosGet() { return localPos; }
        internal virtual void LocalPosSet(Vector3 v) { localPos = v; }

        public Vector3 localPosition { get { return LocalPosGet(); } set { LocalPosSet(value); } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localScale { get { return scale; } set { scale = value; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRot : parentT.rotation * localRot; }
            set { localRot = parentT == null ? value : Inverse(parentT.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        /// <summary>
        /// Multiplies scales axis by axis and ignores rotation; Unity derives lossyScale from the
        /// world matrix. With a parent scaled (2, 1, 1) and an unscaled child turned 90° about z,
        /// Unity reports about (1, 2, 1) where this gives (2, 1, 1), and SetParent keeps scale by
        /// this value.
        /// </summary>
        internal Vector3 lossyScale { get { return parentT == null ? scale : Mul(parentT.lossyScale, scale); } }
        public Vector3 right { get { return rotation * Vector3.right; } set { rotation = FromTo(Vector3.right, value); } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        internal Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = localRot * Mul(scale, p) + localPosition;
            return parentT == null ? v : parentT.TransformPoint(v);
        }

        internal Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = (parentT == null ? p : parentT.InverseTransformPoint(p)) - localPosition;
            v = Inverse(localRot) * v;
            return new Vector3(Div(v.x, scale.x), Div(v.y, scale.y), Div(v.z, scale.z));
        }

        public void Rotate(Vector3 eulers) { localRot = localRot * Quaternion.Euler(eulers); }
        public void Rotate(Vector3 axis, float angle)
        {
            Vector3 a = axis.normalized;
            float s = (float)System.Math.Sin(angle * System.Math.PI / 360), c = (float)System.Math.Cos(angle * System.Math.PI / 360);
            Quaternion q = Quaternion.identity;
            q.x = a.x * s; q.y = a.y * s; q.z = a.z * s; q.w = c;
            localRot = localRot * q;
        }

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        void SetSiblingIndex(int index)
        {
            if (parentT == null) return;
            parentT.children.Remove(this);
            parentT.children.Insert(System.Math.Max(0, System.Math.Min(index, parentT.children.Count)), this);
        }
        bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.parentT) if (t == p) return true; return false; }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT || (p != null && p.IsChildOf(this))) return;
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            bool wasActive = go.activeInHierarchy;
            string sceneOf = root.go.sceneName;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            go.sceneName = sceneOf;
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                if (p != null) { Vector3 ps = p.lossyScale; scale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z)); }
                else scale = ws;
            }
            if (wasActive != go.activeInHierarchy) Engine.HierarchyActiveChanged(go, !wasActive);
        }

        /// <summary>A child by name or path ("a/b"); on a placeholder a missing one is created as a placeholder.</summary>
        public Transform Find(string path)
        {
            Transform found = FindExisting(path);
            if (found != null || !go.placeholder) return found;
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                if (part == "") continue;
                Transform next = t.FindExisting(part);
                if (next == null) next = Placeholders.Child(t, part).tr;
                t = next;
            }
            return t;
        }

        internal Transform FindExisting(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                if (part == "") continue;
                if (part == "..") { t = t.parentT; if (t == null) return null; continue; }
                Transform next = null;
                foreach (Transform c in t.children) if (c.go.name == part && !c.destroyed) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        /// <summary>Swaps this Transform for a RectTransform in place, as Unity does when a UI component is added.</summary>
        internal void BecomeRect()
        {
            var r = new RectTransform { go = go, parentT = parentT, localRot = localRot, scale = scale };
            r.LocalPosSet(localPos);
            r.children.AddRange(children);
            foreach (Transform c in children) c.parentT = r;
            if (parentT != null) parentT.children[parentT.children.IndexOf(this)] = r;
            go.components[go.components.IndexOf(this)] = r;
            go.tr = r;
            destroyed = true;
        }

        static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
        internal static Quaternion Inverse(Quaternion q)
        {
            float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
            if (n == 0) return q;
            q.x = -q.x / n; q.y = -q.y / n; q.z = -q.z / n; q.w = q.w / n;
            return q;
        }
        static Quaternion FromTo(Vector3 from, Vector3 to)
        {
            Vector3 a = from.normalized, b = to.normalized;
            float d = a.x * b.x + a.y * b.y + a.z * b.z;
            Quaternion q = Quaternion.identity;
            if (d < -0.999999f) { q.x = 0; q.y = 0; q.z = 1; q.w = 0; if (a.z != 0 || a.x == 0) { q.z = 0; q.y = 1; } return q; }
            q.x = a.y * b.z - a.z * b.y; q.y = a.z * b.x - a.x * b.z; q.z = a.x * b.y - a.y * b.x; q.w = 1 + d;
            float n = (float)System.Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            q.x /= n; q.y /= n; q.z /= n; q.w /= n;
            return q;
        }
    }

    public sealed class RectTransform : Transform
    {
        Vector2 anchored = Vector2.zero, size = new Vector2(100, 100), aMin = new Vector2(0.5f, 0.5f), aMax = new Vector2(0.5f, 0.5f), piv = new Vector2(0.5f, 0.5f);
        float z;

        public RectTransform() { }

        Vector2 AnchorReference()
        {
            var p = parentT as RectTransform;
            if (p == null) return Vector2.zero;
            Rect pr = p.rect;
            return new Vector2(pr.x + pr.width * (aMin.x + (aMax.x - aMin.x) * piv.x), pr.y + pr.height * (aMin.y + (aMax.y - aMin.y) * piv.y));
        }

        internal override Vector3 LocalPosGet() { Vector2 r = AnchorReference(); return new Vector3(anchored.x + r.x, anchored.y + r.y, z); }
        internal override void LocalPosSet(Vector3 v) { Vector2 r = AnchorReference(); anchored = new Vector2(v.x - r.x, v.y - r.y); z = v.z; }

        public Vector2 anchoredPosition { get { return anchored; } set { anchored = value; } }
        public Vector3 anchoredPosition3D { get { return new Vector3(anchored.x, anchored.y, z); } set { anchored = new Vector2(value.x, value.y); z = value.z; } }
        public Vector2 sizeDelta { get { return size; } set { size = value; } }
        public Vector2 anchorMin { get { return aMin; } set { aMin = value; } }
        public Vector2 anchorMax { get { return aMax; } set { aMax = value; } }
        public Vector2 pivot { get { return piv; } set { piv = value; } }

        public Vector2 offsetMin
        {
            get { return new Vector2(anchored.x - size.x * piv.x, anchored.y - size.y * piv.y); }
            set
            {
                Vector2 o = offsetMin, d = new Vector2(value.x - o.x, value.y - o.y);
                size = new Vector2(size.x - d.x, size.y - d.y);
                anchored = new Vector2(anchored.x + d.x * (1 - piv.x), anchored.y + d.y * (1 - piv.y));
            }
        }

        public Vector2 offsetMax
        {
            get { return new Vector2(anchored.x + size.x * (1 - piv.x), anchored.y + size.y * (1 - piv.y)); }
            set
            {
                Vector2 o = offsetMax, d = new Vector2(value.x - o.x, value.y - o.y);
                size = new Vector2(size.x + d.x, size.y + d.y);
                anchored = new Vector2(anchored.x + d.x * piv.x, anchored.y + d.y * piv.y);
            }
        }

        public Rect rect
        {
            get
            {
                float w = size.x, h = size.y;
                if (parentT is RectTransform p && (aMin.x != aMax.x || aMin.y != aMax.y))
                {
                    Rect pr = p.rect;
                    w += pr.width * (aMax.x - aMin.x);
                    h += pr.height * (aMax.y - aMin.y);
                }
                return new Rect(-piv.x * w, -piv.y * h, w, h);
            }
        }

        internal void CopyFrom(RectTransform s) { anchored = s.anchored; size = s.size; aMin = s.aMin; aMax = s.aMax; piv = s.piv; z = s.z; }
    }
}
