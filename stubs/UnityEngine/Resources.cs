// Stand-in for UnityEngine.Resources and TextAsset: text from files under Assets/Resources, other assets as blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(byte[] bytes) { this.bytes = bytes; }
        public byte[] bytes { get; private set; }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public override string ToString() { return text; }
    }

    public static partial class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>The file for a Resources path, whatever its extension, or null.</summary>
        internal static string FindFile(string root, string path)
        {
            string full = Path.Combine(root, path);
            string dir = Path.GetDirectoryName(full), stem = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta"))
                .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == stem || Path.GetFileName(f) == stem);
        }

        /// <summary>An asset of the type from a file, or a placeholder kept per key so repeated loads give the same object.</summary>
        internal static Object LoadFrom(string file, string key, string name, Type type)
        {
            if (file != null && type == typeof(Object)) type = Imported(file);
            if (type == typeof(TextAsset))
                return file == null ? null : new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
            Object o;
            string cacheKey = key + "|" + type.FullName;
            if (loaded.TryGetValue(cacheKey, out o) && o) return o;
            if (type == typeof(Object) || type == typeof(GameObject)) PrefabParts.Build(key, (GameObject)(o = GameObject.PlaceholderAsset(name)));
            else if (typeof(Component).IsAssignableFrom(type)) o = ((GameObject)LoadFrom(null, key, name, typeof(GameObject))).GetComponent(type);
            else o = Placeholders.Blank(type, name);
            return loaded[cacheKey] = o;
        }

        /// <summary>The type an untyped load gives for a file, as Unity imports it by extension: art files here are blank.</summary>
        static Type Imported(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".ttf": case ".otf": return typeof(Font);
                case ".png": case ".jpg": return IsSprite(file) ? typeof(Sprite) : typeof(Texture2D);
                case ".wav": case ".mp3": case ".ogg": return typeof(AudioClip);
                case ".mat": return typeof(Material);
                default: return typeof(TextAsset);
            }
        }

        /// <summary>A texture whose .meta imports it as a sprite (TextureImporter textureType 8): its main asset is the sprite.</summary>
        static bool IsSprite(string file) { return File.Exists(file + ".meta") && File.ReadAllText(file + ".meta").Contains("textureType: 8"); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        static Object Load(string path, Type systemTypeInstance)
        {
            return LoadFrom(FindFile(Application.dataPath + "/Resources", path), "Resources/" + path, Path.GetFileName(path), systemTypeInstance);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            var op = new AsyncOperation();
            op.Finish();
            return op;
        }

        public static void UnloadAsset(Object assetToUnload) { }

        internal static void Reset() { loaded.Clear(); }
    }
}
