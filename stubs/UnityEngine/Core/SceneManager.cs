// Stand-in for UnityEngine.SceneManagement: scenes registered by the start, each a function that creates its root objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; private set; }
    }

    public static class SceneManager
    {
        internal const string DontDestroyScene = "DontDestroyOnLoad";
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static string pending;
        internal static string activeName;

        /// <summary>Stand-in only: a scene by name; its build index is the registration order.</summary>
        public static void RegisterScene(string name, Action createRoots)
        {
            scenes.RemoveAll(s => s.Key == name);
            scenes.Add(new KeyValuePair<string, Action>(name, createRoots));
        }

        internal static int IndexOf(string name) { return scenes.FindIndex(s => s.Key == name); }

        public static Scene GetActiveScene() { return new Scene(activeName); }

        /// <summary>As in Unity, the load happens at the start of the next frame.</summary>
        public static void LoadScene(string sceneName) { if (Known(sceneName)) pending = sceneName; }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex >= 0 && sceneBuildIndex < scenes.Count ? scenes[sceneBuildIndex].Key : "#" + sceneBuildIndex); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!Known(sceneName)) return null;
            var op = new AsyncOperation();
            op.step = o =>
            {
                // The pace here is fixed, not tied to any real load: progress reads 0.3, 0.6, then
                // 0.9 over the first three steps. At 0.9 the scene loads and the operation
                // finishes when allowSceneActivation is true; otherwise progress holds at 0.9.
                o.progressValue = Math.Min(0.9f, o.progressValue + 0.3f);
                if (o.progressValue >= 0.9f && o.allowSceneActivation) { Load(sceneName); o.Finish(); }
            };
            Engine.operations.Add(op);
            return op;
        }

        static bool Known(string name)
        {
            if (IndexOf(name) >= 0) return true;
            Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
            return false;
        }

        internal static void ProcessPending()
        {
            if (pending == null) return;
            string name = pending;
            pending = null;
            Load(name);
        }

        static void Load(string name)
        {
            foreach (GameObject go in Engine.objects.ToArray())
                if (go && go.transform.parent == null && go.sceneName != DontDestroyScene) Engine.DestroyNow(go);
            activeName = name;
            Placeholders.authoring++;
            try { scenes[IndexOf(name)].Value?.Invoke(); } catch (Exception e) { Engine.LogException(e); }
            finally { Placeholders.authoring--; }
        }

        internal static void Reset() { scenes.Clear(); pending = null; activeName = null; }
    }
}
