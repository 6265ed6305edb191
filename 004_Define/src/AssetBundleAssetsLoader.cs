/*
 * Wraps one AssetBundle and forwards asset queries to it. Each method first checks the bundle, and
 * if it is null logs an error and returns null or nothing instead of throwing.
 */
using UnityEngine;
using System;

public class AssetBundleAssetsLoader:IDisposable
{
    private AssetBundle assetBundle;

    public AssetBundleAssetsLoader(AssetBundle assetBundle) {
        this.assetBundle = assetBundle;
    }

    /// <summary>
    /// 获取一个资源
    /// </summary>
    public UnityEngine.Object LoadAsset(string assetName) {
        if (assetBundle == null) {
            Debug.LogError("assetBundle不存在");
            return null;
        }
        return assetBundle.LoadAsset(assetName);
    }

    /// <summary>
    /// 获取所有资源
    /// </summary>
    public UnityEngine.Object[] LoadAllAssets() {
        if (assetBundle == null) {
            Debug.LogError("assetBundle不存在");
            return null;
        }
        return assetBundle.LoadAllAssets();
    }

    /// <summary>
    /// 获取所有包含子资源的资源
    /// </summary>
    public UnityEngine.Object[] LoadAssetWithSubAssets(string assetName) { 
        if (assetBundle == null) {
            Debug.LogError("assetBundle不存在");
            return null;
        }
        return assetBundle.LoadAssetWithSubAssets(assetName);
    }

    /// <summary>
    /// 获取所有资源名
    /// </summary>
    public string[] GetAllAssetsName() {
        if (assetBundle == null) {
            Debug.LogError("assetBundle不存在");
            return null;
        }
        return assetBundle.GetAllAssetNames();
    }

    /// <summary>
    /// Unload(false) frees the bundle's own data, but assets already returned by the load methods
    /// stay alive.
    /// </summary>
    public void Dispose() {
        if (assetBundle == null) {
            Debug.LogError("assetBundle不存在");
            return;
        }
        assetBundle.Unload(false);
    }
}
