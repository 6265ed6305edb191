// Stand-in for UnityEngine's rendering components (Camera, Canvas, CanvasGroup, renderers, MeshFilter, Graphics): they keep their settings and draw nothing.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>The enabled camera on the active object tagged "MainCamera", or null.</summary>
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindWithTag("MainCamera");
                Camera c = go == null ? null : go.GetComponent<Camera>();
                return c != null && c.enabled ? c : null;
            }
        }

        public float fieldOfView { get; set; } = 60f;

        /// <summary>Perspective projection onto the screen: x, y in pixels from the bottom left, z the depth in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Quaternion r = transform.rotation;
            Vector3 p = new Quaternion(-r.x, -r.y, -r.z, r.w) * (position - transform.position);
            float w = Screen.width, h = Screen.height;
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            if (p.z == 0 || t == 0 || h == 0) return new Vector3(w / 2, h / 2, p.z);
            float nx = p.x / (p.z * t * (w / h)), ny = p.y / (p.z * t);
            return new Vector3((nx + 1) * 0.5f * w, (ny + 1) * 0.5f * h, p.z);
        }
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool blocksRaycasts { get; set; } = true;
    }

    public class Renderer : Component
    {
        Material[] mats = new Material[0];

        public bool enabled { get; set; } = true;

        /// <summary>The first material; a blank one is made if there is none.</summary>
        public Material material
        {
            get { if (mats.Length == 0 || mats[0] == null) mats = new[] { new Material() }; return mats[0]; }
            set { mats = new[] { value }; }
        }

        public Material[] materials { get { return (Material[])mats.Clone(); } set { mats = value == null ? new Material[0] : (Material[])value.Clone(); } }

        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        internal bool seen;

        /// <summary>After a frame is drawn: OnBecameVisible to the scripts beside a renderer that came into the main camera's view, OnBecameInvisible when it left it or was turned off.</summary>
        internal static void Cull()
        {
            Camera cam = Camera.main;
            foreach (GameObject go in Engine.objects.ToArray())
                foreach (Component c in go.components.ToArray())
                {
                    if (!(c is Renderer r) || r.destroyed) continue;
                    Vector3 p = cam == null ? Vector3.zero : cam.WorldToScreenPoint(r.bounds.center);
                    bool visible = cam != null && r.enabled && go.activeInHierarchy && p.z > 0 && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
                    if (visible == r.seen) continue;
                    r.seen = visible;
                    foreach (Component m in go.components.ToArray())
                        if (m is MonoBehaviour mb && mb.awoken && !mb.destroyed && go.activeInHierarchy) Engine.Send(mb, visible ? "OnBecameVisible" : "OnBecameInvisible");
                }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        Vector2? drawSize;

        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;

        /// <summary>The sprite's size in units (100 pixels each) unless set.</summary>
        public Vector2 size
        {
            get { return drawSize ?? (sprite == null ? Vector2.zero : sprite.rect.size / 100f); }
            set { drawSize = value; }
        }

        public override Bounds bounds
        {
            get { Vector2 s = size; Vector3 l = transform.lossyScale; return new Bounds(transform.position, new Vector3(s.x * Mathf.Abs(l.x), s.y * Mathf.Abs(l.y), 0)); }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];

        public void BakeMesh(Mesh mesh) { mesh.vertices = sharedMesh == null ? null : sharedMesh.vertices; }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[2];

        public float widthMultiplier { get; set; } = 1f;
        public int positionCount { get { return points.Length; } set { System.Array.Resize(ref points, System.Math.Max(0, value)); } }
        public void SetPosition(int index, Vector3 position) { points[index] = position; }
    }

    public class TrailRenderer : Renderer
    {
        public void Clear() { }
    }

    public class SpriteMask : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class MeshFilter : Component
    {
        Mesh m;

        /// <summary>The filter's mesh; a new empty one if none was set.</summary>
        public Mesh mesh { get { return m ?? (m = new Mesh()); } set { m = value; } }
    }

    public static class Graphics
    {
        public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer) { }
    }
}
