/*
 * Caches objects taken out of one bundle so that repeated requests skip the bundle. Entries are
 * CacheObjects keyed by a head name, each holding either a single object or a head with its
 * sub-assets. Two name maps allow lookup by any cached object name: assetsRelation maps each
 * object name to its head, and headAssetRelation lists the sub-asset names under each head so they
 * can be dropped together. CacheObject.AddAssets calls back into AddAssetName to fill both maps.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AssetCache
{
    /// <summary>
    /// 保存头资源和资源之间的关系  key是包里的头资源名  值是该资源包中的资源    资源名
    /// </summary>
    private Dictionary<string, List<string>> headAssetRelation;
    //保存资源的头资源  保存该包中所有资源的对应头资源
    private Dictionary<string, string> assetsRelation;

    /// <summary>
    /// 保存资源  key是资源名  值是该资源  
    /// </summary>
    private Dictionary<string, CacheObject> assets;
    /// <summary>
    /// 构造函数
    /// </summary>
    public AssetCache()
    {
        // assetsRelation is left null here and created by the first AddAsset call; LoadAsset
        // checks for that null.
        assets = new Dictionary<string, CacheObject>();
        headAssetRelation = new Dictionary<string, List<string>>();
    }
    /// <summary>
    /// 获得Cache中资源的数量
    /// </summary>
    public int Count { get { return assets.Count; } }

    /// <summary>
    /// 添加资源 只需要添加头资源
    /// </summary>
    /// <param name="assetName">资源名称</param>
    /// <param name="objs">头资源之下的完整资源</param>
    public void AddAsset(string assetName, params UnityEngine.Object[] objs)
    {
        //如果资源不存在
        if (!assets.ContainsKey(assetName))
        {
            // A name already cached is ignored, so the objects first stored under it stay in
            // place.
            CacheObject cacheBundle = new CacheObject();
            assets.Add(assetName, cacheBundle);
            //如果assetsRelation还没有被实例化
            //那就实例化
            if (assetsRelation == null)
            {
                this.assetsRelation = new Dictionary<string, string>(objs.Length);
            }
            //如果这个包中的资源有不止一个资源  说明该资源有头资源
            //添加其他资源和之下的关系
            if (objs.Length > 1)
            {
                // More than one object means a head with sub-assets. With three objects, for
                // example, each non-null one is stored in the CacheObject and its name is mapped
                // to assetName as its head.
                cacheBundle.AddAssets(this, assetName, objs);
            }
            else
            {
                //如果这个资源是空
                if (objs[0] == null)
                {
                    Debug.LogError(assetName + "  缓存资源为空");
                    return;
                }
                // A single object is its own head in assetsRelation, keyed by the object's name,
                // while its CacheObject sits under assetName; LoadAsset finds it only when the two
                // names agree.
                assetsRelation.Add(objs[0].name, objs[0].name);
                //添加资源
                cacheBundle.AddAsset(objs[0]);
            }
        }

    }

    /// <summary>
    /// 添加资源的名称
    /// </summary>
    /// <param name="headAsset">头资源的名称</param>
    /// <param name="assetName">资源的名称</param>
    public void AddAssetName(string headAsset, string assetName)
    {
        // Only the first head seen for an object name is kept; a name that is already mapped is
        // skipped in both maps.
        if (!assetsRelation.ContainsKey(assetName))
        {
            this.assetsRelation.Add(assetName, headAsset);
            if (!headAssetRelation.ContainsKey(headAsset))
            {
                headAssetRelation.Add(headAsset, new List<string>());
            }
            headAssetRelation[headAsset].Add(assetName);
        }
    }

    /// <summary>
    /// 获得这个包中的资源
    /// </summary>
    /// <param name="assetName">资源名</param>
    /// <returns></returns>
    public UnityEngine.Object LoadAsset(string assetName)
    {
        if (assetsRelation == null || !assetsRelation.ContainsKey(assetName))
        {
            return null;
        }
        // The lookup takes two steps, object name to head and then head to object. For example,
        // sub-asset "s1" under head "sheet" resolves as assetsRelation["s1"] = "sheet", then
        // assets["sheet"].Assets["s1"].
        return this.assets[assetsRelation[assetName]].Assets[assetName];
    }

    /// <summary>
    /// 加载这个assetbundle或package中的所有资源
    /// </summary>
    /// <returns></returns>
    public UnityEngine.Object[] LoadAllAssets()
    {
        // Objects are collected from every head entry, so an empty cache gives an empty array.
        List<UnityEngine.Object> list = new List<UnityEngine.Object>();
        foreach (CacheObject item in assets.Values)
        {
            list.AddRange(item.Assets.Values.ToArray());
        }
        return list.ToArray();
    }

    /// <summary>
    /// 加载一个特定资源下的所有资源
    /// </summary>
    /// <param name="assetName">资源名称</param>
    /// <returns></returns>
    public UnityEngine.Object[] LoadAssetWithSubAssets(string assetName)
    {
        // Only head names match here; a sub-asset name returns null even when it is cached.
        if (!assets.ContainsKey(assetName))
        {
            return null;
        }
        return this.assets[assetName].Assets.Values.ToArray();
    }

    /// <summary>
    /// 释放这个Assets
    /// </summary>
    /// <param name="assetName">资源名称</param>
    public void UnLoadAssets(string assetName)
    {
        if (!assets.ContainsKey(assetName))
        {
            Debug.LogError(assetName + " 该资源没有缓存");
            return;
        }
        // The head's objects are unloaded and its entry dropped; then every name that pointed to
        // it, its own included, is removed from assetsRelation.
        assets[assetName].UnLoadAssets();
        assets.Remove(assetName);
        assetsRelation.Remove(assetName);
        if (!headAssetRelation.ContainsKey(assetName))
        {
            return;
        }
        foreach (string item in headAssetRelation[assetName])
        {
            //移除资源之间的关系
            assetsRelation.Remove(item);
        }
        //移除头资源和子资源之间的关系
        this.headAssetRelation.Remove(assetName);
    }

    /// <summary>
    /// 释放Cache中所有的资源
    /// </summary>
    public void UnLoadAllAssets()
    {
        // Every entry is unloaded and all three maps are emptied, so the instance can be filled
        // again.
        foreach (var item in assets)
        {
            item.Value.UnLoadAssets();
        }
        assets.Clear();
        assetsRelation.Clear();
        headAssetRelation.Clear();
    }

}
