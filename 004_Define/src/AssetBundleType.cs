/*
 * Groups bundle operations under one type and turns the names callers use into asset bundle names
 * through a per-type configuration dictionary. Each public method looks the name up in
 * assetBundleConfig and passes the mapped bundle name to an AssetBundleRelationManager. Names
 * missing from the configuration get null, false or no action, most with a logged error. Because
 * the manager keeps bundles and cached assets in static dictionaries, instances whose
 * configurations map to the same bundle name share that loaded bundle.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleType
{
    /// <summary>
    /// 每一个种类一个包的管理器
    /// </summary>
    private AssetBundleRelationManager assetBundleRelationManager;
    /// <summary>
    /// 资源的配置  key是资源名  value是ab资源包的名字
    /// </summary>
    private Dictionary<string, string> assetBundleConfig;
    private string type;
    /// <summary>
    /// The configuration dictionary is stored by reference, not copied, so later changes the caller
    /// makes to it show up in the lookups below.
    /// </summary>
    public AssetBundleType(string type, Dictionary<string, string> assetBundleConfig)
    {
        this.type = type;
        assetBundleRelationManager = new AssetBundleRelationManager();
        this.assetBundleConfig = assetBundleConfig;
    }

    /// <summary>
    /// 是否正在加载或已加载
    /// </summary>
    /// <param name="bundleName"></param>
    /// <returns></returns>
    public bool IsLoading(string bundleName)
    {
        // IsLoading, IsFinish and SetUnloadParameter answer quietly for unknown names, while the
        // loading and unloading methods below log an error.
        if (!assetBundleConfig.ContainsKey(bundleName))
        {
            return false;
        }
        return assetBundleRelationManager.IsLoading(assetBundleConfig[bundleName]);
    }

    /// <summary>
    /// 这个包的资源是否已经加载完成
    /// </summary>
    /// <param name="bundleName">资源包名</param>
    /// <returns></returns>
    public bool IsFinish(string bundleName)
    {
        if (!assetBundleConfig.ContainsKey(bundleName))
        {
            return false;
        }
        return assetBundleRelationManager.IsFinish(assetBundleConfig[bundleName]);
    }

    /// <summary>
    /// 加载包
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="lp"></param>
    /// <param name="mono"></param>
    /// <param name="lc"></param>
    public void LoadAssetBundle(string bundleName, onLoadProgress lp, onLoadComplate lc, MonoBehaviour mono, bool isCanUnload)
    {
        // Several configured names may map to the same bundle; the manager loads it once and
        // ignores later requests, along with their callbacks.
        if (assetBundleConfig.ContainsKey(bundleName))
        {
            string assetBundleName = assetBundleConfig[bundleName];
            this.assetBundleRelationManager.LoadAssetBundle(assetBundleName, lp, lc, mono, isCanUnload);
        }
        else
        {
            Debug.LogError(bundleName + " 这个种类的资源不存在");
        }
    }

    /// <summary>
    /// 设置释放参数
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="isCanUnload"></param>
    public void SetUnloadParameter(string bundleName, bool isCanUnload)
    {
        if (!assetBundleConfig.ContainsKey(bundleName))
        {
            return;
        }
        this.assetBundleRelationManager.SetUnloadParameter(assetBundleConfig[bundleName], isCanUnload);
    }

    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="bundleName">包名</param>
    /// <param name="assetName">资源名</param>
    /// <returns></returns>
    public UnityEngine.Object LoadAsset(string bundleName, string assetName)
    {
        if (!assetBundleConfig.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 这个包的资源不存在");
            return null;
        }
        // bundleName is a configuration key; assetName is passed on unchanged and must name an
        // asset inside the mapped bundle.
        string ab = assetBundleConfig[bundleName];
        return assetBundleRelationManager.LoadAsset(ab, assetName);
    }

    /// <summary>
    /// 加载ab包中的所有资源
    /// </summary>
    /// <param name="bundleName">包名</param>
    /// <returns></returns>
    public UnityEngine.Object[] LoadAllAssets(string bundleName)
    {
        if (!assetBundleConfig.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 这个包的资源不存在");
            return null;
        }
        string ab = assetBundleConfig[bundleName];
        return assetBundleRelationManager.LoadAllAssets(ab);
    }

    /// <summary>
    /// 加载一个特定资源下所有的资源
    /// </summary>
    /// <param name="bundleName">包名</param>
    /// <param name="assetName">资源名</param>
    /// <returns></returns>
    public UnityEngine.Object[] LoadAssetWithSubAssets(string bundleName, string assetName)
    {
        if (!assetBundleConfig.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 这个包的资源不存在");
            return null;
        }
        string ab = assetBundleConfig[bundleName];
        return assetBundleRelationManager.LoadAssetWithSubAssets(ab, assetName);
    }

    /// <summary>
    /// 获得这个包中所有资源的名称
    /// </summary>
    /// <param name="bundleName">包路径</param>
    public string[] GetAllAssetsName(string bundleName)
    {
        if (!assetBundleConfig.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 这个包的资源不存在");
            return null;
        }
        string ab = assetBundleConfig[bundleName];
        return assetBundleRelationManager.GetAllAssetsName(ab);
    }

    /// <summary>
    /// 卸载bundle
    /// </summary>
    /// <param name="bundleName">bundle的名字</param>
    public void Dispose(string bundleName)
    {
        if (!assetBundleConfig.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 这个包的资源不存在");
            return;
        }
        // The manager refuses while other bundles still reference the mapped bundle, and keeps it
        // if its unload flag is false, so this call may leave the bundle loaded.
        this.assetBundleRelationManager.Dispose(assetBundleConfig[bundleName]);

    }

    /// <summary>
    /// 卸载所有当前类型的包
    /// </summary>
    public void DisposeAll()
    {
        // Every configured bundle is offered for disposal in dictionary order. One that is still a
        // dependency of a bundle disposed later in the loop is released when that dependent goes,
        // through the manager's recursive Dispose.
        foreach (var item in assetBundleConfig)
        {
            assetBundleRelationManager.Dispose(item.Value);
        }
    }

    /// <summary>
    /// 卸载bundle中的一个资源
    /// </summary>
    /// <param name="bundleName">bundle的名字</param>
    /// <param name="assetName">资源的名字</param>
    public void UnloadAsset(string bundleName, string assetName)
    {
        if (!assetBundleConfig.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 这个包的资源不存在");
            return;
        }
        assetBundleRelationManager.UnloadAsset(assetBundleConfig[bundleName], assetName);
    }

    /// <summary>
    /// 卸载bundle中所有的资源
    /// </summary>
    /// <param name="bundleName"></param>
    public void UnloadBundleAssets(string bundleName)
    {
        if (!assetBundleConfig.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 这个包的资源不存在");
            return;
        }
        assetBundleRelationManager.UnloadBundleAssets(assetBundleConfig[bundleName]);
    }

    /// <summary>
    /// 卸载该类型包中的所有资源
    /// </summary>
    public void UnloadAllBundle()
    {
        foreach (var item in assetBundleConfig)
        {
            // Only cached assets are dropped; the bundles themselves stay loaded.
            assetBundleRelationManager.UnloadBundleAssets(item.Value);
        }
    }

    /// <summary>
    /// 释放资源包下的所有资源
    /// </summary>
    public void UnloadAllBundleAndDisposeAll()
    {
        // Bundles are disposed before their cached assets are unloaded. Call this last: the
        // manager field is cleared, and every other method goes through it.
        DisposeAll();
        UnloadAllBundle();
        assetBundleRelationManager = null;
    }
}
