// Stand-in for UnityEngine's 3D physics: colliders as world-space boxes, trigger/collision messages on overlap (less the layer pairs set to ignore each other), ray and sphere queries.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        /// <summary>
        /// Colliders here are world axis-aligned boxes around a local box, not Unity's real shapes,
        /// so spheres, capsules and rotated boxes overlap, touch and take ray hits over a larger
        /// volume than in Unity; a bare Collider counts as a unit cube.
        /// </summary>
        internal virtual void LocalBox(out Vector3 center, out Vector3 extents) { center = Vector3.zero; extents = new Vector3(0.5f, 0.5f, 0.5f); }

        /// <summary>World axis-aligned box around the local box's eight corners.</summary>
        internal void WorldBox(out Vector3 min, out Vector3 max)
        {
            Vector3 c, e;
            LocalBox(out c, out e);
            min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
            for (int i = 0; i < 8; i++)
            {
                Vector3 p = transform.TransformPoint(new Vector3(c.x + ((i & 1) == 0 ? -e.x : e.x), c.y + ((i & 2) == 0 ? -e.y : e.y), c.z + ((i & 4) == 0 ? -e.z : e.z)));
                min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
                max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
            }
        }

        internal bool Live { get { return enabled && !destroyed && go.activeInHierarchy; } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;
        internal override void LocalBox(out Vector3 c, out Vector3 e) { c = center; e = new Vector3(size.x / 2, size.y / 2, size.z / 2); }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public float radius { get; set; } = 0.5f;
        internal override void LocalBox(out Vector3 c, out Vector3 e) { c = center; e = new Vector3(radius, radius, radius); }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
        internal override void LocalBox(out Vector3 c, out Vector3 e)
        {
            c = center;
            float h = Math.Max(height / 2, radius);
            // A capsule becomes a box with no rounded ends: height 2, radius 0.5 and direction 1
            // give extents (0.5, 1, 0.5), and a height below twice the radius keeps the radius
            // along the axis.
            e = new Vector3(direction == 0 ? h : radius, direction == 1 ? h : radius, direction == 2 ? h : radius);
        }
    }

    public struct ContactPoint
    {
        public Vector3 point { get; internal set; }
    }

    public class Collision
    {
        internal Collision(Collider other, Vector3 point) { collider = other; contacts = new[] { new ContactPoint { point = point } }; }
        public Collider collider { get; private set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
        public ContactPoint[] contacts { get; private set; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public struct LayerMask
    {
        static readonly string[] names = new string[32];
        static LayerMask() { names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; names[5] = "UI"; }

        public int value { get; set; }
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }

        public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) mask |= 1 << l; }
            return mask;
        }

        /// <summary>Stand-in only: names a user layer, as the project's tag manager would (the repo does not hold it).</summary>
        public static void DefineLayer(int layer, string layerName) { names[layer] = layerName; }
    }

    public static class Physics
    {
        internal const int DefaultRaycastLayers = ~(1 << 2);
        internal const int AllLayers = ~0;
        internal static readonly List<Collider> colliders = new List<Collider>();
        static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
        static readonly bool[,] ignoredLayers = new bool[32, 32];

        /// <summary>The project's layer collision matrix: colliders on these two layers never touch.</summary>
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) { ignoredLayers[layer1, layer2] = ignoredLayers[layer2, layer1] = ignore; }

        internal static void Forget(Collider c) { colliders.Remove(c); }
        internal static void Reset() { colliders.Clear(); touching.Clear(); }

        static bool Overlap(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax)
        {
            return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
        }

        /// <summary>One fixed step: Enter/Exit messages for pairs whose world boxes started or stopped overlapping.</summary>
        internal static void Simulate()
        {
            // Unlike Unity, a pair gets messages even when neither collider has a Rigidbody, and
            // colliders never push each other apart. Only Enter, when a pair starts to overlap,
            // and Exit, when it stops, are sent; no Stay messages.
            Collider[] live = colliders.Where(c => c.Live).ToArray();
            var boxes = new Vector3[live.Length * 2];
            for (int i = 0; i < live.Length; i++) live[i].WorldBox(out boxes[2 * i], out boxes[2 * i + 1]);
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < live.Length; i++)
                for (int j = i + 1; j < live.Length; j++)
                    if (!OneBody(live[i], live[j]) && !ignoredLayers[live[i].go.layer, live[j].go.layer] && Overlap(boxes[2 * i], boxes[2 * i + 1], boxes[2 * j], boxes[2 * j + 1]))
                        now.Add(Tuple.Create(live[i], live[j]));
            foreach (var p in now.Where(p => !touching.Contains(p)).ToArray())
            {
                if (!p.Item1.Live || !p.Item2.Live) continue;
                bool trigger = p.Item1.isTrigger || p.Item2.isTrigger;
                Vector3 amin, amax, bmin, bmax;
                p.Item1.WorldBox(out amin, out amax);
                p.Item2.WorldBox(out bmin, out bmax);
                // Unlike Unity's computed contacts, the single contact point is the centre of the
                // two boxes' overlap region.
                Vector3 point = new Vector3((Math.Max(amin.x, bmin.x) + Math.Min(amax.x, bmax.x)) / 2, (Math.Max(amin.y, bmin.y) + Math.Min(amax.y, bmax.y)) / 2, (Math.Max(amin.z, bmin.z) + Math.Min(amax.z, bmax.z)) / 2);
                Notify(p.Item1, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)p.Item2 : new Collision(p.Item2, point));
                Notify(p.Item2, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)p.Item1 : new Collision(p.Item1, point));
            }
            foreach (var p in touching.Where(p => !now.Contains(p) && p.Item1.Live && p.Item2.Live).ToArray())
            {
                bool trigger = p.Item1.isTrigger || p.Item2.isTrigger;
                Notify(p.Item1, trigger ? "OnTriggerExit" : "OnCollisionExit", trigger ? (object)p.Item2 : new Collision(p.Item2, p.Item2.transform.position));
                Notify(p.Item2, trigger ? "OnTriggerExit" : "OnCollisionExit", trigger ? (object)p.Item1 : new Collision(p.Item1, p.Item1.transform.position));
            }
            touching = now;
        }

        /// <summary>A collider and those below it in the hierarchy move as one body (a compound collider) and do not touch each other.</summary>
        static bool OneBody(Collider a, Collider b)
        {
            for (Transform t = a.transform; t != null; t = t.parentT) if (t == b.transform) return true;
            for (Transform t = b.transform; t != null; t = t.parentT) if (t == a.transform) return true;
            return false;
        }

        static void Notify(Collider self, string message, object arg)
        {
            if (!self.Live) return;
            foreach (Component c in self.go.components.ToArray())
                if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Engine.Send(mb, message, arg);
        }

        static bool InMask(Collider c, int mask) { return (mask & (1 << c.go.layer)) != 0; }

        static IEnumerable<RaycastHit> Cast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            Vector3 d = direction.normalized;
            foreach (Collider c in colliders.ToArray())
            {
                if (!c.Live || !InMask(c, layerMask)) continue;
                Vector3 min, max;
                c.WorldBox(out min, out max);
                if (Overlap(origin, origin, min, max)) continue;
                float near = 0, far = maxDistance;
                if (!Slab(origin.x, d.x, min.x, max.x, ref near, ref far) || !Slab(origin.y, d.y, min.y, max.y, ref near, ref far) || !Slab(origin.z, d.z, min.z, max.z, ref near, ref far)) continue;
                yield return new RaycastHit { collider = c, distance = near, point = origin + d * near };
            }
        }

        static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
        {
            if (Math.Abs(d) < 1e-8f) return o >= min && o <= max;
            float t1 = (min - o) / d, t2 = (max - o) / d;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = Cast(origin, direction, maxDistance, layerMask).OrderBy(h => h.distance).FirstOrDefault();
            return hitInfo.collider != null;
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance) { return Cast(origin, direction, maxDistance, DefaultRaycastLayers).ToArray(); }

        public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, AllLayers); }
        static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            return colliders.Where(c => c.Live && InMask(c, layerMask) && SphereTouches(c, position, radius)).ToArray();
        }

        public static bool CheckSphere(Vector3 position, float radius, int layerMask) { return OverlapSphere(position, radius, layerMask).Length > 0; }

        static bool SphereTouches(Collider c, Vector3 p, float r)
        {
            Vector3 min, max;
            c.WorldBox(out min, out max);
            float dx = Math.Max(min.x - p.x, Math.Max(0, p.x - max.x)), dy = Math.Max(min.y - p.y, Math.Max(0, p.y - max.y)), dz = Math.Max(min.z - p.z, Math.Max(0, p.z - max.z));
            return dx * dx + dy * dy + dz * dz <= r * r;
        }
    }
}
