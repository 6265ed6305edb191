// Stand-in for the contents of prefabs the repo does not hold: the start names the parts the code relies on (children, components, tags), built into the placeholder.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    /// <summary>Stand-in only, like SceneManager.RegisterScene: what a placeholder prefab holds.</summary>
    public static class PrefabParts
    {
        static readonly List<KeyValuePair<Regex, Action<GameObject>>> parts = new List<KeyValuePair<Regex, Action<GameObject>>>();

        /// <summary>Builds the placeholder of each prefab whose path ("Resources/a/b" or "&lt;bundle folder&gt;/&lt;asset&gt;") matches the pattern; a pattern defined again replaces the first.</summary>
        public static void Define(string pattern, Action<GameObject> build)
        {
            parts.RemoveAll(p => p.Key.ToString() == pattern);
            parts.Add(new KeyValuePair<Regex, Action<GameObject>>(new Regex(pattern, RegexOptions.IgnoreCase), build));
        }

        internal static void Build(string path, GameObject prefab)
        {
            Placeholders.authoring++;
            try { foreach (var p in parts) if (p.Key.IsMatch(path.Replace('\\', '/'))) p.Value(prefab); }
            finally { Placeholders.authoring--; }
        }
    }
}
