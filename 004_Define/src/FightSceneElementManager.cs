// 战斗场景元素管理器，用于预加载
using System.Collections.Generic;
using UnityEngine;

public class FightSceneElementManager
{
    private static FightSceneElementManager instance;
    /// <summary>
    /// This is lazily created under the same double-checked lock.
    /// </summary>
    public static FightSceneElementManager Instance
    {
        get
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                        instance = new FightSceneElementManager();
                }
            }
            return instance;
        }
    }

    /// <summary>
    /// 图片字典
    /// </summary>
    private Dictionary<string, Sprite> spriteDict;

    private FightSceneElementManager()
    {
    }

    /// <summary>
    /// 加载战斗场景元素
    /// </summary>
    public void LoadFightSceneElement()
    {
        // A non-null dictionary means the sprites are already loaded, so repeat calls do nothing.
        // Dictionary.Add throws on a duplicate sprite name.
        if (spriteDict != null)
            return;

        List<Sprite> allSprites = Resources.Load<ResourcesAssets>("Image/FightSceneElement/FightSceneElement").Sprites;
        spriteDict = new Dictionary<string, Sprite>();
        foreach (var sprite in allSprites)
            spriteDict.Add(sprite.name, sprite);
    }
    /// <summary>
    /// This returns null, with an error log, both before LoadFightSceneElement has run and for an
    /// unknown name.
    /// </summary>
    public Sprite GetSprite(string spriteName)
    {
        if(spriteDict==null)
        {
            Debug.LogError("图片字典是空的");
            return null;
        }

        Sprite resultSprite;
        if(spriteDict.TryGetValue(spriteName, out resultSprite))
        {
            return resultSprite;
        }
        else
        {
            Debug.LogError(spriteName+"图片不存在");
            return null;
        }
    }

    /// <summary>
    /// 模型字典
    /// </summary>
    private Dictionary<string, GameObject> modelDict = new Dictionary<string, GameObject>();

    /// <summary>
    /// 取模型预制体，model为"包名/资源名"，从Hero类资源包加载后缓存
    /// </summary>
    public GameObject GetModelObject(string model)
    {
        GameObject result;
        // A cached entry that compares equal to null under Unity's overloaded == is reloaded as
        // well as a missing key. The key is split on '/'. For example, "Knight/Knight01" loads
        // asset "Knight01" from package "Knight" in the "Hero" category. A key with no '/' makes
        // path[1] throw.
        if (!modelDict.TryGetValue(model, out result) || result == null)
        {
            string[] path = model.Split('/');
            result = AssetBundleManager.Instance.LoadAsset("Hero", path[0], path[1]) as GameObject;
            modelDict[model] = result;
        }
        return result;
    }
    static readonly object obj = new object();
}
