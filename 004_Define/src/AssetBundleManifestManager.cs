/*
 * Singleton that loads the platform's AssetBundleManifest from the bundle folder in a coroutine
 * and answers dependency queries from it. LoadManifest must have finished, as shown by isFinish or
 * the action callback, before GetDependencies can return anything. Bundle names cross between the
 * manifest's "/" form and the "|" form used on Android and iOS.
 */
using System;
using UnityEngine;
using System.Collections;

public class AssetBundleManifestManager
{
    private static AssetBundleManifestManager instance;
    private static readonly object obj = new object();

    private AssetBundleManifest assetBundleManifest;
    private AssetBundle assetBundle;

    private AssetBundleManifestManager() {
        this.isFinish = false; 
    }

    public static AssetBundleManifestManager Instance
    {
        get
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new AssetBundleManifestManager();
                    }
                }
            }
            return instance;
        }
    }

    public bool isFinish { get; private set; }

    public void LoadManifest(MonoBehaviour mono, Action<float> action = null) {
        mono.StartCoroutine(this.Load(action));
    }

    private IEnumerator Load(Action<float> action) {
        string path = null;
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // The manifest bundle sits at the bundle path plus the name returned by
            // PathUnit.GetPlatform().
            path = PathUnit.GetBundlePath()+"|"+PathUnit.GetPlatform();
        }
        else
        {
            path = PathUnit.GetBundlePath() +"/" + PathUnit.GetPlatform();
        }

        Debug.Log(System.IO.File.Exists(path));
        using (WWW www = new WWW("file://"+path)) {
            yield return www;
            // A failed load still sets isFinish and reports 1, so isFinish means the attempt
            // ended; assetBundleManifest stays null and GetDependencies then logs and returns
            // null.
            if (!string.IsNullOrEmpty(www.error)) {
                Debug.LogError(www.error);
                this.isFinish = true;
                if (action != null) {
                    action(1f);
                }
                yield break;
            }
            this.assetBundle = www.assetBundle;
            this.assetBundleManifest = (AssetBundleManifest)www.assetBundle.LoadAsset("AssetBundleManifest");

            if (this.assetBundleManifest == null) {
                Debug.LogError("AssetBundleManifest 文件是空的");
            }
            this.isFinish = true;
            // Unload(false) keeps the manifest object already loaded from the bundle, so
            // GetDependencies keeps working after the bundle data is freed.
            www.assetBundle.Unload(false);

            if (action != null) {
                action(1f);
            }
        }
    }

    public string[] GetDependencies(string bundleName) {
        if (this.assetBundleManifest == null) {
            Debug.LogError("AssetBundleManifest 文件是空的");
            return null;
        }
        // The manifest stores names with '/', so a mobile name such as "ui|main.ab" is first
        // turned back into "ui/main.ab". GetAllDependencies returns both direct and indirect
        // dependencies.
        string[] arr = this.assetBundleManifest.GetAllDependencies(bundleName.Replace("|","/"));
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = arr[i].Replace("/","|");
            }
        }
        return arr;
    }

    public void UnLoadAllAssetBundle() {
        if (assetBundle == null) {
            Debug.LogError("AssetBundle未加载");
            return;
        }
        assetBundle.Unload(true);
    }
}
