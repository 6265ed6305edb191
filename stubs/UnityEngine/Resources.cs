// Stand-in for UnityEngine.Resources and TextAsset: assets read from files under Assets/Resources.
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
        /// <summary>The file for a Resources path, whatever its extension, or null.</summary>
        internal static string FindFile(string root, string path)
        {
            string full = Path.Combine(root, path);
            string dir = Path.GetDirectoryName(full), stem = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta"))
                .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == stem || Path.GetFileName(f) == stem);
        }

        public static Object Load(string path)
        {
            string file = FindFile(Application.dataPath + "/Resources", path);
            return file == null ? null : new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
        }
    }
}
