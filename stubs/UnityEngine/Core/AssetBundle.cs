// Stand-in for UnityEngine.AssetBundle and AssetBundleManifest: a bundle is a folder under Assets/StreamingAssets/<platform>/.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        static readonly Dictionary<string, AssetBundle> open = new Dictionary<string, AssetBundle>();
        readonly string folder;

        AssetBundle(string folder) { this.folder = folder; name = Path.GetFileName(folder); }

        /// <summary>The bundle at a path: the folder of that name, or of that name less its extension; a missing one is an empty placeholder.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            path = path.Replace('\\', '/').TrimEnd('/');
            string folder = Directory.Exists(path) ? path : Path.ChangeExtension(path, null);
            AssetBundle b;
            // A bundle that is already open is handed back again, whereas Unity logs an error and
            // returns null when the same bundle is loaded twice.
            if (open.TryGetValue(folder, out b) && b) return b;
            return open[folder] = new AssetBundle(folder);
        }

        IEnumerable<string> Files()
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Where(f => !f.EndsWith(".meta")).OrderBy(f => f) : Enumerable.Empty<string>();
        }

        string FileFor(string assetName)
        {
            string stem = Path.GetFileNameWithoutExtension(assetName);
            return Files().FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), stem, System.StringComparison.OrdinalIgnoreCase));
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        Object LoadAsset(string name, System.Type type)
        {
            if (name == "AssetBundleManifest") return new AssetBundleManifest(FileFor("AssetBundleManifest.json")) { name = name };
            return Resources.LoadFrom(FileFor(name), folder + "/" + name, name, type);
        }

        public Object[] LoadAllAssets() { return Files().Select(f => Resources.LoadFrom(f, f, Path.GetFileNameWithoutExtension(f), typeof(Object))).ToArray(); }
        /// <summary>
        /// Only the main asset comes back, whereas Unity also returns its sub-assets, such as the
        /// sprites cut from a texture.
        /// </summary>
        public Object[] LoadAssetWithSubAssets(string name) { Object o = LoadAsset(name); return o == null ? new Object[0] : new[] { o }; }
        public string[] GetAllAssetNames() { return Files().Select(f => Path.GetRelativePath(Application.dataPath + "/..", f).Replace('\\', '/').ToLowerInvariant()).ToArray(); }
        /// <summary>
        /// The argument is ignored, so objects loaded from the bundle stay alive even when it is
        /// true; Unity destroys them in that case.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { open.Remove(folder); destroyed = true; }

        internal static void Reset() { open.Clear(); }
    }

    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> dependencies;

        /// <summary>Direct dependencies from AssetBundleManifest.json in the manifest bundle ({"bundle": ["dependency", ...]}), or none.</summary>
        internal AssetBundleManifest(string file)
        {
            dependencies = file == null ? new Dictionary<string, string[]>() : JsonConvert.DeserializeObject<Dictionary<string, string[]>>(File.ReadAllText(file));
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            var todo = new Stack<string>(new[] { assetBundleName });
            while (todo.Count > 0)
            {
                string[] d;
                if (dependencies.TryGetValue(todo.Pop(), out d))
                    foreach (string x in d) if (x != assetBundleName && !all.Contains(x)) { all.Add(x); todo.Push(x); }
            }
            return all.ToArray();
        }
    }
}
