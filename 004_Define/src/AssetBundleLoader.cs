/*
 * Loads one named AssetBundle from the local bundle folder inside a coroutine, reporting progress
 * and completion through the two delegates, then wraps the result in an AssetBundleAssetsLoader.
 * The caller must run Load with StartCoroutine and wait for isFinish or the completion callback
 * before calling the asset methods. Until then those methods log that the bundle is not loaded and
 * return null.
 */
using System;
using System.Collections;
using UnityEngine;

public delegate void onLoadProgress(string bundleName, float progress);
public delegate void onLoadComplate(string bundleName);

public class AssetBundleLoader {
    private AssetBundleAssetsLoader assetBundleAssetsLoader;
    private onLoadProgress lp;
    private onLoadComplate lc;
    private string bundleName;
    public bool isFinish { get; private set; }

    private string split;
    public AssetBundleLoader(string bundleName, onLoadProgress lp, onLoadComplate lc) {
        this.isFinish = false;
        this.bundleName = bundleName;
        this.lp = lp;
        this.lc = lc;

        // On Android and iOS the separator is "|" instead of "/", matching the form
        // AssetBundleManager and AssetBundleManifestManager use for bundle paths on those
        // platforms.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            split = "|";
        }
        else
        {
            split = "/";
        }

    }

    public IEnumerator Load() {
        using (WWW www = new WWW("file://" + PathUnit.GetBundlePath() + split + bundleName)) {
            // Progress is reported at most once before the download ends; after that only the
            // final value 1 follows.
            if (!www.isDone) {
                if (lp != null) {
                    lp(bundleName, www.progress);
                }
                yield return null;
            }
            yield return www;
            // An error is only logged; the steps below still run, so isFinish becomes true and lc
            // fires even on failure.
            if (!string.IsNullOrEmpty(www.error)) {
                Debug.LogError(www.error);
            }

            if (lp != null) {
                lp(bundleName, 1);
            }

            // OnLoadFinish runs before lc, so inside it isFinish is true and assets can be loaded.
            this.OnLoadFinish(www.assetBundle);

            if (lc != null) {
                lc(bundleName);
            }
        }
    }
    
    private void OnLoadFinish(AssetBundle assetBundle) {
        this.assetBundleAssetsLoader = new AssetBundleAssetsLoader(assetBundle);
        this.isFinish = true;
    }


    public UnityEngine.Object LoadAsset(string assetName) {
        if (assetBundleAssetsLoader == null) {
            Debug.LogError(this.bundleName + " 资源包未加载");
            return null;
        }
        return assetBundleAssetsLoader.LoadAsset(assetName);
    }

    public UnityEngine.Object[] LoadAllAssets() {
        if (assetBundleAssetsLoader == null) {
            Debug.LogError(this.bundleName + " 资源包未加载");
            return null;
        }
        return assetBundleAssetsLoader.LoadAllAssets();
    }

    public UnityEngine.Object[] LoadAssetWithSubAssets(string assetName) {
        if (assetBundleAssetsLoader == null) {
            Debug.LogError(this.bundleName + " 资源包未加载");
            return null;
        }
        return assetBundleAssetsLoader.LoadAssetWithSubAssets(assetName);
    }

    public string[] GetAllAssetsName() {
        if (assetBundleAssetsLoader == null) {
            Debug.LogError(this.bundleName + " 资源包未加载");
            return null;
        }
        return assetBundleAssetsLoader.GetAllAssetsName();
    }

    /// <summary>
    /// Unloads the bundle but leaves isFinish true and the wrapper in place.
    /// </summary>
    public void Dispose() {
        if (assetBundleAssetsLoader == null) {
            Debug.LogError("assetBundle不存在");
            return;
        }
        this.assetBundleAssetsLoader.Dispose();
    }

}
