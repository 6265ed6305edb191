/*
 * Tracks requested asset bundles by name, loads each one after its manifest dependencies, and
 * caches the assets taken out of them. Both dictionaries are static, so every instance, including
 * the one each AssetBundleType creates, shares the same bundles and cache. LoadAssetBundle
 * registers an AssetBundleRelation and starts Load on a MonoBehaviour; Load waits until the
 * manifest and configuration are ready, then loads the dependencies before the bundle itself. The
 * Load* methods read the cache first and fall back to the bundle, filling the cache as they go.
 * Dispose releases a bundle only once nothing refers to it and cascades to its dependencies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleRelationManager
{
    /// <summary>
    /// assetBundle的加载状态
    /// </summary>
    static Dictionary<string, AssetBundleRelation> assetBundleRelationDict = new Dictionary<string, AssetBundleRelation>();

    /// <summary>
    /// 资源缓存  key是包名  value是该包中的资源
    /// </summary>
    static Dictionary<string, AssetCache> assetCache = new Dictionary<string, AssetCache>();

    /// <summary>
    /// 是否正在加载或已加载
    /// </summary>
    /// <param name="bundleName"></param>
    /// <returns></returns>
    public bool IsLoading(string bundleName)
    {
        return assetBundleRelationDict.ContainsKey(bundleName);
    }

    /// <summary>
    /// 这个包是否已经加载完成
    /// </summary>
    /// <param name="bundleName">包名</param>
    /// <returns></returns>
    public bool IsFinish(string bundleName)
    {
        if (IsLoading(bundleName))
        {
            return assetBundleRelationDict[bundleName].IsFinish;
        }
        return false;
    }

    /// <summary>
    /// 设置释放参数
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="isCanUnload"></param>
    public void SetUnloadParameter(string bundleName, bool isCanUnload)
    {
        if (!assetBundleRelationDict.ContainsKey(bundleName))
        {
            return;
        }
        assetBundleRelationDict[bundleName].SetUnloadParameter(isCanUnload);
    }

    /// <summary>
    /// 加载包
    /// </summary>
    /// <param name="bundleName">bundle的路径</param>
    /// <param name="lp">加载进度委托函数</param>
    /// <param name="lc">加载完成委托函数</param>
    /// <param name="mono">AssetBundleManager对象</param>
    /// <param name="isCanUnload">是否允许被释放掉</param>
    public void LoadAssetBundle(string bundleName, onLoadProgress lp, onLoadComplate lc, MonoBehaviour mono, bool isCanUnload)
    {

        // A second request for a registered name does nothing: its callbacks are not attached and
        // isCanUnload is not changed, so SetUnloadParameter is the way to change that flag later.
        if (!assetBundleRelationDict.ContainsKey(bundleName))
        {
            AssetBundleRelation assetBundle = new AssetBundleRelation(bundleName, isCanUnload, lp, lc);
            assetBundleRelationDict.Add(bundleName, assetBundle);
            // The coroutine runs on the supplied MonoBehaviour because this class is not one. The
            // entry is added first so that Load can read it back from the dictionary.
            mono.StartCoroutine(Load(bundleName, lp, lc));
        }
    }

    /// <summary>
    /// 加载包
    /// </summary>
    /// <param name="bundleName">包名</param>
    /// <param name="lp">加载进度回调</param>
    /// <param name="lc">加载完成回调</param>
    /// <returns></returns>
    private IEnumerator Load(string bundleName, onLoadProgress lp, onLoadComplate lc)
    {
        // Dependency names come from AssetBundleManifestManager and depend on AssetBundleManager's
        // configuration, so nothing happens until both report ready; the loop waits one frame at a
        // time.
        while (!AssetBundleManifestManager.Instance.isFinish || !AssetBundleManager.Instance.isLoadConfig)
        {
            yield return null;
        }
        //加载当前包
        AssetBundleRelation assetBundleRelation = assetBundleRelationDict[bundleName];
        //加载这个东西所有的依赖
        string[] dependencies = AssetBundleManifestManager.Instance.GetDependencies(bundleName);
        // Dependencies are handled one after another. A newly registered one is fully loaded,
        // recursively with its own dependencies, before the next; this bundle's own loader runs
        // last.
        foreach (string item in dependencies)
        {
            assetBundleRelation.AddDependencies(item);
            yield return AddReference(item, bundleName, lp, lc);
        }
        yield return assetBundleRelation.Load();
    }

    /// <summary>
    /// 该包的引用关系
    /// </summary>
    /// <param name="bundleName">依赖关系名称</param>
    /// <param name="relation">依赖关系的关系名</param>
    /// <param name="lp">加载进度回调</param>
    /// <param name="lc">加载完成回调</param>
    private IEnumerator AddReference(string bundleName, string relation, onLoadProgress lp, onLoadComplate lc)
    {
        //如果包含它
        if (assetBundleRelationDict.ContainsKey(bundleName))
        {
            // An already registered dependency only gains a reference. This coroutine does not
            // wait for it, so if it is still loading, the dependent bundle may start loading
            // first.
            assetBundleRelationDict[bundleName].AddReference(relation);
        }
        else
        {
            // The first path segment names the bundle type; for example, "hero/revolver" registers
            // type "hero" with AssetBundleManager before the dependency is loaded.
            string[] names = bundleName.Split('/');
            AssetBundleManager.Instance.AddAssetBundleType(names[0]);
            // Bundles pulled in as dependencies are always releasable, so they go once their last
            // dependent is disposed. They share the caller's progress and completion callbacks.
            AssetBundleRelation assetBundle = new AssetBundleRelation(bundleName, true, lp, lc);
            //添加依赖
            assetBundle.AddReference(relation);
            assetBundleRelationDict.Add(bundleName, assetBundle);
            yield return Load(bundleName, lp, lc);
        }
    }


    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="bundleName">包名</param>
    /// <param name="assetName">资源名</param>
    public UnityEngine.Object LoadAsset(string bundleName, string assetName)
    {
        // A cached object is returned at once; a null from the cache falls through to the bundle.
        // Whatever the bundle returns is handed to the cache, whose AddAsset ignores names already
        // cached and logs null objects.
        UnityEngine.Object obj = null;
        //如果资源包被缓存了
        if (assetCache.ContainsKey(bundleName))
        {
            //加载资源
            obj = assetCache[bundleName].LoadAsset(assetName);
            //如果资源不为null
            if (obj)
            {
                return obj;
            }
        }

        if (!assetBundleRelationDict.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 资源包未加载");
            return null;
        }
        obj = assetBundleRelationDict[bundleName].LoadAsset(assetName);
        //如果没有这个包的缓存资源
        if (!assetCache.ContainsKey(bundleName))
        {
            //缓存这个包
            AssetCache ac = new AssetCache();
            assetCache.Add(bundleName, ac);
        }
        //添加资源
        assetCache[bundleName].AddAsset(assetName, obj);

        return obj;
    }

    /// <summary>
    /// 加载包中的所有资源
    /// </summary>
    /// <param name="bundleName">包名</param>
    /// <returns></returns>
    public UnityEngine.Object[] LoadAllAssets(string bundleName)
    {
        // The cache is consulted only when no bundle is registered under this name; while the
        // bundle is registered, assets always come from the bundle. An empty cached result falls
        // through to the error below.
        UnityEngine.Object[] objs = null;
        //如果资源包被缓存了
        if (assetCache.ContainsKey(bundleName) && !assetBundleRelationDict.ContainsKey(bundleName))
        {
            //加载资源
            objs = assetCache[bundleName].LoadAllAssets();
            //如果资源不为null
            if (objs.Length > 0)
            {
                return objs;
            }
        }

        if (!assetBundleRelationDict.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 资源包未加载");
            return null;
        }

        objs = assetBundleRelationDict[bundleName].LoadAllAssets();
        //缓存这个包
        if (!assetCache.ContainsKey(bundleName))
        {
            assetCache.Add(bundleName, new AssetCache());
        }
        AssetCache ac = assetCache[bundleName];
        //增加缓存记录
        for (int i = 0; i < objs.Length; i++)
        {
            // Each asset is cached under its own object name as a single-object entry, so later
            // LoadAsset calls for these names are served from the cache.
            ac.AddAsset(objs[i].name, objs[i]);
        }
        return objs;
    }

    /// <summary>
    /// 加载一个特定资源下的所有资源
    /// </summary>
    /// <param name="bundleName">包名</param>
    /// <param name="assetName">资源名</param>
    /// <returns></returns>
    public UnityEngine.Object[] LoadAssetWithSubAssets(string bundleName, string assetName)
    {
        UnityEngine.Object[] objs = null;
        //如果资源包被缓存了
        if (assetCache.ContainsKey(bundleName))
        {
            //加载资源
            objs = assetCache[bundleName].LoadAssetWithSubAssets(assetName);
            //如果资源不为null
            if (objs != null)
            {
                return objs;
            }
        }

        if (!assetBundleRelationDict.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 资源包未加载");
            return null;
        }
        objs = assetBundleRelationDict[bundleName].LoadAssetWithSubAssets(assetName);
        if (!assetCache.ContainsKey(bundleName))
        {
            AssetCache acOne = new AssetCache();
            assetCache.Add(bundleName, acOne);
        }
        // The whole array is stored with assetName as its head, and each sub-asset name points
        // back to it; a cache hit above therefore needs assetName to be a cached head.
        assetCache[bundleName].AddAsset(assetName, objs);
        return objs;
    }

    /// <summary>
    /// 获得这个包中所有资源的名称
    /// </summary>
    /// <param name="bundleName">包名</param>
    public string[] GetAllAssetsName(string bundleName)
    {
        if (!assetBundleRelationDict.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + " 资源包未加载");
            return null;
        }
        return assetBundleRelationDict[bundleName].GetAllAssetsName();
    }

    /// <summary>
    /// 卸载bundle
    /// </summary>
    /// <param name="bundleName">bundle的名字</param>
    public void Dispose(string bundleName)
    {
        // Release starts from the top of the graph, and a bundle that still has dependents is left
        // alone. For example, if A depends on B, Dispose(A) removes A from B's references; B's
        // list is now empty, so B is disposed recursively before A's loader is released and A
        // leaves the dictionary.
        if (!assetBundleRelationDict.ContainsKey(bundleName))
        {
            return;
        }
        AssetBundleRelation assetBundleRelation = assetBundleRelationDict[bundleName];
        if (assetBundleRelation.GetAllReference().Length > 0)
        {
            return;
        }
        string[] dependencies = assetBundleRelation.GetAllDependencies();
        foreach (string item in dependencies)
        {
            AssetBundleRelation ay = assetBundleRelationDict[item];
            if (ay.RemoveReference(bundleName))
            {
                Dispose(ay.bundleName);
            }
        }
        //如果这个包没有被任何其他的引用
        if (assetBundleRelation.GetAllReference().Length <= 0)
        {
            // A bundle loaded with isCanUnload false keeps its loader and its entry, even though
            // its dependencies may already have been released by the loop above.
            if (!assetBundleRelation.isCanUnload)
            {
                return;
            }
            //释放掉这个包
            assetBundleRelation.Dispose();
            assetBundleRelationDict.Remove(bundleName);
            // The type comes from the first path segment, matching the AddAssetBundleType call in
            // AddReference.
            AssetBundleManager.Instance.RemoveAssetBundleType(bundleName.Split('/')[0]);
        }
    }

    /// <summary>
    /// 卸载一个资源
    /// </summary>
    /// <param name="bundleName">bundle名称</param>
    /// <param name="assetName">资源名称</param>
    public void UnloadAsset(string bundleName, string assetName)
    {
        if (!assetCache.ContainsKey(bundleName))
        {
            Debug.LogError(bundleName + "  该资源包没有缓存");
            return;
        }
        assetCache[bundleName].UnLoadAssets(assetName);
    }

    /// <summary>
    /// 卸载bundle中所有的资源
    /// </summary>
    /// <param name="bundleName"></param>
    public void UnloadBundleAssets(string bundleName)
    {
        if (!assetCache.ContainsKey(bundleName))
        {
            return;
        }
        // Cached objects are unloaded and the cache entry is dropped, but the bundle stays
        // registered, so its assets can be loaded again.
        assetCache[bundleName].UnLoadAllAssets();
        assetCache.Remove(bundleName);
    }

    /// <summary>
    /// 卸载包中所有的资源
    /// </summary>
    private static void UnloadAllBundle()
    {
        foreach (var item in assetCache.Values)
        {
            item.UnLoadAllAssets();
        }
        assetCache.Clear();
        // Once the cache is cleared, Resources.UnloadUnusedAssets lets Unity free assets that
        // nothing references any more.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// 释放所有包
    /// </summary>
    private static void DisposeAll()
    {
        foreach (var item in assetBundleRelationDict)
        {
            item.Value.Dispose();
        }
        assetBundleRelationDict.Clear();
    }

    /// <summary>
    /// 释放所有资源包和其下的包
    /// </summary>
    public static void UnloadAllBundleAndDisposeAll()
    {
        // Bundles are released first and cached assets afterwards. Both static dictionaries end up
        // empty, which affects every manager instance.
        DisposeAll();
        UnloadAllBundle();
    }
}
