// Stand-in for UnityEngine.Application: the paths a player has, laid on this machine's folders, and the player's settings.
using System;
using System.IO;

namespace UnityEngine
{
    public static partial class Application
    {
        static string persistentPath, cachePath, assetsPath;

        /// <summary>The repo's Assets folder: the nearest one above the running program.</summary>
        public static string dataPath
        {
            get
            {
                if (assetsPath == null)
                {
                    string dir = AppContext.BaseDirectory;
                    while (dir != null && !Directory.Exists(Path.Combine(dir, "Assets"))) dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
                    assetsPath = Path.Combine(dir ?? Directory.GetCurrentDirectory(), "Assets").Replace('\\', '/');
                }
                return assetsPath;
            }
            set { assetsPath = value; }
        }

        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }

        /// <summary>A writable folder outside the repo; settable, so that each test has its own.</summary>
        public static string persistentDataPath
        {
            get { return persistentPath ?? (persistentPath = Writable("persistent")); }
            set { persistentPath = value; Directory.CreateDirectory(value); }
        }

        public static string temporaryCachePath
        {
            get { return cachePath ?? (cachePath = Writable("cache")); }
            set { cachePath = value; Directory.CreateDirectory(value); }
        }

        /// <summary>WindowsEditor unless set (stand-in setter), so the code takes its path for a run outside a device.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsEditor;
        /// <summary>Stand-in setter for the language the code reads; English unless set.</summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        /// <summary>Stand-in setter; a local network unless set.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Sends OnApplicationQuit to every live behaviour and sets Engine.QuitRequested.</summary>
        public static void Quit() { Engine.Quit(); }
        public static void OpenURL(string url) { }

        static string Writable(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "unity-standin", name).Replace('\\', '/');
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
