/*
 * Holds the objects cached under one head name in AssetCache, keyed by each object's own name:
 * either one object or a head with its sub-assets. The dictionary is created on the first add,
 * sized for that add, and set back to null when the objects are unloaded.
 */
using System.Collections.Generic;
using UnityEngine;

public class CacheObject
{
    /// <summary>
    /// 资源  有可能是整个ab包的资源  也有可能是这个ab包 某个资源下的资源
    /// </summary>
    private Dictionary<string, UnityEngine.Object> objs;

    public CacheObject()
    {
    }

    /// <summary>
    /// 获得资源
    /// </summary>
    public Dictionary<string, UnityEngine.Object> Assets
    {
        get
        {
            return this.objs;
        }
    }

    /// <summary>
    /// 添加资源
    /// </summary>
    /// <param name="asset"></param>
    public void AddAsset(UnityEngine.Object asset)
    {
        if (this.objs == null)
        {
            this.objs = new Dictionary<string, UnityEngine.Object>(1);
        }
        // Dictionary.Add rejects a name that is already present, so the names added here must be
        // distinct.
        this.objs.Add(asset.name, asset);
    }

    /// <summary>
    /// 添加资源
    /// </summary>
    /// <param name="headAsset">头资源</param>
    /// <param name="assets">该资源下的所有资源</param>
    public void AddAssets(AssetCache ac, string headAsset, params UnityEngine.Object[] assets)
    {
        if (this.objs == null)
        {
            this.objs = new Dictionary<string, UnityEngine.Object>(assets.Length);
        }
        for (int i = 0; i < assets.Length; i++)
        {
            //如果为空了
            if (assets[i] == null)
            {
                Debug.LogError("缓存资源为空");
                continue;
            }
            string name = assets[i].name;
            this.objs.Add(name, assets[i]);
            // Every stored name is also reported to AssetCache, so the object can be found later
            // by its own name.
            ac.AddAssetName(headAsset, name);
        }
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    public void UnLoadAssets()
    {
        foreach (var item in objs.Values)
        {
            // GameObjects are skipped because Resources.UnloadAsset accepts only individual
            // assets, not GameObjects.
            if(item is GameObject)
            {
                continue;
            }
            Resources.UnloadAsset(item);
        }
        objs = null;
    }

  

}
