// Stand-in for UnityEngine's asset types (textures, sprites, materials, shaders, meshes, fonts, clips, controllers): data holders with blank defaults.
using System.Collections.Generic;
using System.Collections.Immutable;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>Takes the size from a PNG or JPEG header; false, leaving the texture as it was, for other data.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null) return false;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = Be(data, 16, 4); height = Be(data, 20, 4);
                return true;
            }
            for (int i = 2; data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8 && i + 9 < data.Length;)
            {
                if (data[i] != 0xFF) return false;
                byte marker = data[i + 1];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    height = Be(data, i + 5, 2); width = Be(data, i + 7, 2);
                    return true;
                }
                i += 2 + Be(data, i + 2, 2);
            }
            return false;
        }

        static int Be(byte[] d, int at, int n) { int v = 0; for (int i = 0; i < n; i++) v = (v << 8) | d[at + i]; return v; }
    }

    public class RenderTexture : Texture { }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height) };
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();

        public static Shader Find(string name)
        {
            Shader s;
            if (!found.TryGetValue(name, out s)) found[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        ImmutableDictionary<string, object> properties = ImmutableDictionary<string, object>.Empty;

        public Material() { }
        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            properties = source.properties;
        }

        public Shader shader { get; set; }
        public void SetColor(string name, Color value) { properties = properties.SetItem(name, value); }
        public void SetInt(string name, int value) { properties = properties.SetItem(name, value); }
        public void SetVector(string name, Vector4 value) { properties = properties.SetItem(name, value); }
        public void SetFloatArray(string name, float[] values) { properties = properties.SetItem(name, values.Clone()); }
    }

    public class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        Color32[] colors = new Color32[0];

        public Vector3[] vertices { get { return (Vector3[])verts.Clone(); } set { verts = value == null ? new Vector3[0] : (Vector3[])value.Clone(); } }
        public int vertexCount { get { return verts.Length; } }
        public void SetColors(List<Color32> inColors) { colors = inColors.ToArray(); }
    }

    public class Font : Object { }

    public class AudioClip : Object
    {
        /// <summary>Seconds; 0 for a blank clip.</summary>
        public float length { get; set; }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public AnimationEvent[] events { get; set; } = new AnimationEvent[0];
    }

    /// <summary>A call a clip makes at a time of its own: the method of that name, with the string argument if it has one.</summary>
    public class AnimationEvent
    {
        public float time { get; set; }
        public string functionName { get; set; }
        public string stringParameter { get; set; }
    }

    /// <summary>
    /// An animator controller (built in Unity's editor): states, each playing a clip that loops, or moves on to its next state at
    /// the clip's end, at a speed a float parameter may scale; and transitions between them on parameters. The first state is the default.
    /// </summary>
    public class RuntimeAnimatorController : Object
    {
        internal sealed class State { public string name, next, speedParameter; public AnimationClip clip; }
        internal sealed class Transition { public string from, condition, to; }
        internal readonly List<State> states = new List<State>();
        internal readonly List<Transition> transitions = new List<Transition>();

        /// <summary>A state playing the clip: it loops when next is null; the float speedParameter (1 until set) scales its speed.</summary>
        public void AddState(string name, AnimationClip clip, string next = null, string speedParameter = null)
        {
            states.Add(new State { name = name, clip = clip, next = next, speedParameter = speedParameter });
        }

        /// <summary>
        /// A transition from a state, or from any state when from is null, taken when its condition holds: "P" a bool that is true or
        /// a trigger that is set (which the transition consumes), "!P" a bool that is false. Any-state transitions are tried first, and
        /// lead back into the current state only on a trigger.
        /// </summary>
        public void AddTransition(string from, string condition, string to)
        {
            var t = new Transition { from = from, condition = condition, to = to };
            if (from == null) transitions.Insert(transitions.FindLastIndex(x => x.from == null) + 1, t); else transitions.Add(t);
        }

        internal State Find(string name) { return states.Find(s => s.name == name); }
    }
}
