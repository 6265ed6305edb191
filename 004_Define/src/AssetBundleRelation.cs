/*
 * Wraps one AssetBundleLoader together with two name lists that place the bundle in the dependency
 * graph: the bundles it needs, and the bundles that need it. AssetBundleRelationManager creates
 * one of these per bundle name. It fills the lists while loading and reads them back when it
 * decides whether the bundle may be disposed. Loading and asset access are forwarded to the
 * loader; the lists are only bookkeeping and never start loads or unloads themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleRelation
{
    /// <summary>
    /// 用于加载assetBundle的功能
    /// </summary>
    private AssetBundleLoader assetBundleLoader;
    /// <summary>
    /// 该assetBundle依赖哪些assetBundle
    /// </summary>
    private List<string> dependencies;
    /// <summary>
    /// 依赖该assetBundle的名字
    /// </summary>
    private List<string> reference;
    #region 公有方法

    /// <summary>
    /// assetBundleLoader构造函数
    /// </summary>
    /// <param name="bundleName">assetbundleLoader名字</param>
    /// <param name="isCanUnload">是否允许被释放掉</param>
    /// <param name="lp">加载进度委托</param>
    /// <param name="lc">加载完成委托</param>
    public AssetBundleRelation(string bundleName, bool isCanUnload, onLoadProgress lp, onLoadComplate lc)
    {
        // The loader is created here and receives the callbacks, so progress and completion are
        // reported by the loader, not by this class; nothing loads until Load is run as a
        // coroutine.
        this.assetBundleLoader = new AssetBundleLoader(bundleName, lp, lc);
        this.dependencies = new List<string>();
        this.reference = new List<string>();
        this.bundleName = bundleName;
        // Only the manager's Dispose reads this flag: when it is false, a bundle whose last
        // reference is gone is kept anyway.
        this.isCanUnload = isCanUnload;


    }
    /// <summary>
    /// 获得名字
    /// </summary>
    public string bundleName { get; private set; }
    /// <summary>
    /// 该assetbundleLoader是否加载完成
    /// </summary>
    public bool IsFinish
    {
        get
        {
            // Reports false instead of throwing when there is no loader, so polling loops that
            // wait on IsFinish simply keep waiting.
            if (this.assetBundleLoader == null)
            {
                return false;
            }
            else
            {
                return this.assetBundleLoader.isFinish;
            }
        }
    }
    /// <summary>
    /// 是否可以被释放掉
    /// </summary>
    public bool isCanUnload { get; private set; }
    /// <summary>
    /// 设置是否可以被释放掉的参数
    /// </summary>
    /// <param name="isCanUnload">此参数为true时，表时可以被释放，否则不释放</param>
    public void SetUnloadParameter(bool isCanUnload)
    {
        this.isCanUnload = isCanUnload;
    }
    /// <summary>
    /// 加载包
    /// </summary>
    public IEnumerator Load()
    {
        // Yielding the loader's enumerator resumes the calling coroutine only after the loader has
        // finished; this is what lets the manager load dependencies before the bundle that needs
        // them.
        yield return this.assetBundleLoader.Load();
    }



    /// <summary>
    /// 为该包添加依赖关系
    /// </summary>
    /// <param name="bundleName">需要添加的依赖名称</param>
    public void AddDependencies(string bundleName)
    {
        // Null, empty and duplicate names are ignored, so each dependency appears at most once
        // however often it is added.
        if (string.IsNullOrEmpty(bundleName) || dependencies.Contains(bundleName))
        {
            return;
        }
        this.dependencies.Add(bundleName);
    }

    /// <summary>
    /// 移除包的引用
    /// </summary>
    /// <param name="bundleName">需要移除的包的名字</param>
    public void RemoveDependencies(string bundleName)
    {
        if (this.dependencies.Contains(bundleName))
        {
            this.dependencies.Remove(bundleName);
        }
    }
    /// <summary>
    /// 是否包含某个依赖关系
    /// </summary>
    /// <param name="bundleName">依赖关系名称</param>
    /// <returns></returns>
    public bool IsContainsDependenciesAsset(string bundleName)
    {
        return dependencies.Contains(bundleName);
    }
    /// <summary>
    /// 获得该包的所有依赖包
    /// </summary>
    /// <returns></returns>
    public string[] GetAllDependencies()
    {
        return this.dependencies.ToArray();
    }

    /// <summary>
    /// 给该包添加引用关系
    /// </summary>
    /// <param name="bundleName">需要添加的引用的名称</param>
    public void AddReference(string bundleName)
    {
        // Same rule as AddDependencies: each dependent bundle name is held at most once, so the
        // count checked in RemoveReference equals the number of distinct dependents.
        if (string.IsNullOrEmpty(bundleName) || reference.Contains(bundleName))
        {
            return;
        }
        this.reference.Add(bundleName);
    }
    /// <summary>
    /// 移除该包的引用关系
    /// </summary>
    /// <param name="bundleName">需要移除的引用关系的名称</param>
    /// <returns>如果返回true表示该包没有任何引用关系了，可以被销毁掉了，否则表示该包不能被销毁掉</returns>
    public bool RemoveReference(string bundleName)
    {
        if (this.reference.Contains(bundleName))
        {
            this.reference.Remove(bundleName);
        }
        // Returns true whenever the list ends up empty, including when bundleName was never in it.
        // For example, with references {A, B}, removing A returns false and then removing B
        // returns true, which is the manager's signal to dispose this bundle.
        if (this.reference.Count <= 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 该包是否包含某个引用关系
    /// </summary>
    /// <param name="bundleName">引用关系的名称</param>
    /// <returns></returns>
    public bool IsContainsReference(string bundleName)
    {
        return reference.Contains(bundleName);
    }

    /// <summary>
    /// 获得这个包的所有引用
    /// </summary>
    /// <returns></returns>
    public string[] GetAllReference()
    {
        // ToArray returns a new array, so the manager can loop over it while references are being
        // removed.
        return this.reference.ToArray();
    }

    #region 资源操作

    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="assetName">资源名称</param>
    public UnityEngine.Object LoadAsset(string assetName)
    {
        // Each asset method below logs and returns null when there is no loader, rather than
        // throwing.
        if (this.assetBundleLoader == null)
        {
            Debug.LogError(bundleName + " 资源包未加载");
            return null;
        }
        return this.assetBundleLoader.LoadAsset(assetName);
    }

    /// <summary>
    /// 加载该包中的所有资源
    /// </summary>
    /// <returns></returns>
    public UnityEngine.Object[] LoadAllAssets()
    {
        if (this.assetBundleLoader == null)
        {
            Debug.LogError(bundleName + " 资源包未加载");
            return null;
        }
        return this.assetBundleLoader.LoadAllAssets();
    }
    /// <summary>
    /// 加载特定资源下的所有资源
    /// </summary>
    /// <param name="assetName">资源名称</param>
    /// <returns></returns>
    public UnityEngine.Object[] LoadAssetWithSubAssets(string assetName)
    {
        if (this.assetBundleLoader == null)
        {
            Debug.LogError(bundleName + " 资源包未加载");
            return null;
        }
        return this.assetBundleLoader.LoadAssetWithSubAssets(assetName);
    }

    /// <summary>
    /// 获得该包中的所有资源的名称
    /// </summary>
    public string[] GetAllAssetsName()
    {
        if (this.assetBundleLoader == null)
        {
            Debug.LogError(bundleName + " 资源包未加载");
            return null;
        }
        return this.assetBundleLoader.GetAllAssetsName();
    }

    #endregion

    /// <summary>
    /// 释放该包
    /// </summary>
    public void Dispose()
    {
        if (this.assetBundleLoader == null)
        {
            Debug.LogError(bundleName + " 资源包未加载");
            return;
        }
        // Only the loader is released; both name lists stay as they are, and removing this entry
        // from the manager's dictionary is left to the manager.
        this.assetBundleLoader.Dispose();
    }
    #endregion


}
