/*
 * Singleton entry point for bundle loading, organised by type. LoadConfig reads a config bundle of
 * text assets into a map from type to bundle name to bundle path. LoadAssetBundle creates one
 * AssetBundleType per type on first use from that map and hands it the request. The other methods
 * lowercase the type, look it up among the created AssetBundleType objects and forward the call,
 * logging and returning null or nothing when it is absent. The config must finish loading before
 * LoadAssetBundle, or every type is reported as missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class AssetBundleManager {
    private static AssetBundleManager instance;
    private static readonly object obj = new object();
    /// <summary>
    /// Created AssetBundleType objects keyed by lowercase type; a type appears here only after
    /// LoadAssetBundle or AddAssetBundleType.
    /// </summary>
    private Dictionary<string, AssetBundleType> assetBundleType;
    /// <summary>
    /// Filled by RecordConfig: type key to a map of bundle name to path, with "/" turned into "|"
    /// on Android and iOS.
    /// </summary>
    private Dictionary<string, Dictionary<string, string>> assetbundleConfig;


    private AssetBundleManager() {
        this.isLoadConfig = false;
        this.assetbundleConfig = new Dictionary<string, Dictionary<string, string>>();
        this.assetBundleType = new Dictionary<string, AssetBundleType>();
    }

    public static AssetBundleManager Instance {
        get {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test stops two threads that both saw null from each creating one.
            if (instance == null) {
                lock (obj) {
                    if (instance == null) {
                        instance = new AssetBundleManager();
                    }
                }
            }
            return instance;
        }
    }

    /// <summary>
    /// 是否加载配置文件
    /// </summary>
    public bool isLoadConfig { get; private set; }

    /// <summary>
    /// 判断资源正在加载
    /// </summary>
    public bool IsLoading(string type,string bundleName)
    {
        // A type not created yet counts as not loading rather than as an error.
        string _type = type.ToLower();
        if (!this.assetBundleType.ContainsKey(_type)) {
            return false;
        }
        return this.assetBundleType[_type].IsLoading(bundleName);
    }


    /// <summary>
    /// 判断资源加载完
    /// </summary>
    /// <param name="bundleName"></param>
    /// <returns></returns>
    public bool IsFinish(string type, string bundleName)
    {
        // As in IsLoading, an unknown type gives false, so false cannot tell a missing type from
        // an unfinished bundle.
        string _type = type.ToLower();
        if (!this.assetBundleType.ContainsKey(_type))
        {
            return false;
        }
        return this.assetBundleType[_type].IsFinish(bundleName);
    }

    /// <summary>
    /// 加载配置参数
    /// </summary>
    public void LoadConfig(MonoBehaviour mono, Action<float> action = null) {
        // Returns at once; poll isLoadConfig or pass action to learn when reading has ended.
        mono.StartCoroutine(this.LoadConfig(action));
    }

    private IEnumerator LoadConfig(Action<float> action) {
        // On Android and iOS this becomes "|config|config.assetbundle" before it is appended to
        // the bundle path.
        string path = "/config/config.assetbundle";
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            path = path.Replace("/", "|");
        }

        using (WWW www = new WWW("file://" + PathUnit.GetBundlePath() + path)) {
            yield return www;
            // A failed download still sets isLoadConfig and reports 1, so isLoadConfig means the
            // attempt ended, not that the config was read; the map then stays empty.
            if (!string.IsNullOrEmpty(www.error)) {
                Debug.LogError(www.error);
                this.isLoadConfig = true;
                if (action != null) {
                    action(1f);
                }
                yield break;
            }
            this.RecordConfig(www.assetBundle.LoadAllAssets());

            this.isLoadConfig = true;
            // By now the text has been copied into the map as strings, so the bundle can be
            // released with Unload(false).
            www.assetBundle.Unload(false);
            if (action != null) {
                action(1f);
            }
        }
    }

    /// <summary>
    /// 记录参数
    /// </summary>
    private void RecordConfig(UnityEngine.Object[] textArray) {
        if (textArray == null) {
            Debug.LogError("文件配置加载错误");
            return;
        }

        // In each text asset the first line is the type key, trimmed but not lowercased, and every
        // later non-blank line is name_path; blank lines, such as the empty last line after a
        // trailing newline, are skipped. A line without a '_' before a '/' throws. A repeated type
        // or name throws from Dictionary.Add.
        foreach (UnityEngine.Object item in textArray) {
            // Every object in the bundle is cast to TextAsset, so an asset of any other kind
            // throws InvalidCastException.
            string temp = Encoding.UTF8.GetString(((TextAsset)item).bytes);
            string[] content = temp.Split('\n');
            for (int i = 0; i < content.Length; i++) {
                if (i == 0) {
                    assetbundleConfig.Add(content[0].Trim(), new Dictionary<string, string>());
                }
                else if (content[i].Trim().Length > 0) {
                    // The name ends at the last '_' before the path's first '/', so a name may
                    // contain '_' (the scene daytime_nobody). The name key is not trimmed.
                    int cut = content[i].LastIndexOf('_', content[i].IndexOf('/'));
                    string[] tempArr = { content[i].Substring(0, cut), content[i].Substring(cut + 1) };//0name,1path
                    if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        tempArr[1] = tempArr[1].Replace("/", "|");
                    }
                    // Trimming the path drops a trailing carriage return left by Windows line
                    // endings after the split on '\n'.
                    assetbundleConfig[content[0].Trim()].Add(tempArr[0], tempArr[1].Trim());
                }
            }
        }
    }

    /// <summary>
    /// 获取bundlename
    /// </summary>
    /// <returns>The bundle name.</returns>
    /// <param name="bundleName">Bundle name.</param>
    public string GetBundleName(string type, string bundleName)
    {
        // Throws KeyNotFoundException when the type or name is missing. The type is lowercased but
        // config type keys were not, so only types written in lowercase in the config can be
        // found; the name must match exactly.
        return assetbundleConfig[type.ToLower()][bundleName];
    }

    /// <summary>
    /// 加载一个包
    /// </summary>
    /// <param name="bundleName">Bundle name.</param>
    /// <param name="lp">Progress callback.</param>
    /// <param name="lc">On complete callback.</param>
    public void LoadAssetBundle(string type, string bundleName, onLoadProgress lp, onLoadComplate lc, MonoBehaviour mono, bool isCanUnload = true) {
        string _type = type.ToLower();
        // This checks the config, not the created types, so a type the config lacks is rejected
        // here before any AssetBundleType is made.
        if (!this.assetbundleConfig.ContainsKey(_type))
        {
            Debug.LogError(type + " 这个种类的资源不存在");
            return;
        }

        if (!this.assetBundleType.ContainsKey(_type))
        {
            AssetBundleType abt = new AssetBundleType(_type, assetbundleConfig[_type]);
            this.assetBundleType.Add(_type, abt);
        }

        this.assetBundleType[_type].LoadAssetBundle(bundleName,lp,lc,mono, isCanUnload);
    }

    /// <summary>
    /// Creates the type's AssetBundleType ahead of any load; it does nothing if the type already
    /// exists or the config has no such type.
    /// </summary>
    public void AddAssetBundleType(string type)
    {
        string _type = type.ToLower();
        bool hasExits = this.assetBundleType.ContainsKey(_type);
        if (!hasExits && this.assetbundleConfig.ContainsKey(_type))
        {
            AssetBundleType abt = new AssetBundleType(_type, assetbundleConfig[_type]);
            this.assetBundleType.Add(_type, abt);
        }
    }

    public void RemoveAssetBundleType(string type)
    {
        //删除类型要谨慎
    }

    /// <summary>
    /// Silently ignores a type that has not been created, unlike the methods below, which log an
    /// error.
    /// </summary>
    public void SetUnloadParameter(string type,string bundleName, bool isCanUnload)
    {
        string _type = type.ToLower();
        if (this.assetBundleType.ContainsKey(_type))
        {
            this.assetBundleType[_type].SetUnloadParameter(bundleName, isCanUnload);
        }
    }

    /// <summary>
    /// 获取一个资源
    /// </summary>
    public UnityEngine.Object LoadAsset(string type,string bundleName, string assetName)
    {
        string _type = type.ToLower();
        // Only created types are searched, so a configured type that was never loaded or added is
        // reported as missing.
        if (!this.assetBundleType.ContainsKey(_type))
        {
            Debug.LogError(type + " 这个种类的资源不存在");
            return null;
        }
        return  this.assetBundleType[_type].LoadAsset(bundleName,assetName);
    }

    /// <summary>
    /// 获取所有资源
    /// </summary>
    public UnityEngine.Object[] LoadAllAssets(string type, string bundleName)
    {
        string _type = type.ToLower();
        if (!this.assetBundleType.ContainsKey(_type))
        {
            Debug.LogError(type + " 这个种类的资源不存在");
            return null;
        }
        return this.assetBundleType[_type].LoadAllAssets(bundleName);
    }

    /// <summary>
    /// 获取所有包含子资源的资源
    /// </summary>
    public UnityEngine.Object[] LoadAssetWithSubAssets(string type, string bundleName, string assetName)
    {
        string _type = type.ToLower();
        if (!this.assetBundleType.ContainsKey(_type))
        {
            Debug.LogError(type + " 这个种类的资源不存在");
            return null;
        }
        return this.assetBundleType[_type].LoadAssetWithSubAssets(bundleName, assetName);
    }

    /// <summary>
    /// 获取所有资源名
    /// </summary>
    public string[] GetAllAssetsName(string type, string bundleName)
    {
        string _type = type.ToLower();
        if (!this.assetBundleType.ContainsKey(_type))
        {
            Debug.LogError(type + " 这个种类的资源不存在");
            return null;
        }
        return this.assetBundleType[_type].GetAllAssetsName(bundleName);
    }

    /// <summary>
    /// 资源资源加载器
    /// </summary>
    public void Dispose(string type, string bundleName)
    {
        string _type = type.ToLower();
        if (!this.assetBundleType.ContainsKey(_type))
        {
            Debug.LogError(type + " 这个种类的资源不存在");
            return;
        }
        this.assetBundleType[_type].Dispose(bundleName);
    }

    /// <summary>
    /// 释放所有资源加载器
    /// </summary>
    public void DisposeAll(string type)
    {
        string _type = type.ToLower();
        if (!this.assetBundleType.ContainsKey(_type))
        {
            Debug.LogError(type + " 这个种类的资源不存在");
            return;
        }
        this.assetBundleType[_type].DisposeAll();
    }

    /// <summary>
    /// 卸载某个bundle的资源
    /// </summary>
    public void UnloadAsset(string type,string bundleName,string assetName)
    {
        string _type = type.ToLower();
        if (!this.assetBundleType.ContainsKey(_type))
        {
            Debug.LogError(type + " 这个种类的资源不存在");
            return;
        }
        this.assetBundleType[_type].UnloadAsset(bundleName,assetName);
    }

    /// <summary>
    /// 卸载一个bundle的所有资源
    /// </summary>
    public void UnloadBundleAssets(string type, string bundleName)
    {
         string _type = type.ToLower();
         if (!this.assetBundleType.ContainsKey(_type))
         {
             Debug.LogError(type + " 这个种类的资源不存在");
             return;
         }
        this.assetBundleType[_type].UnloadBundleAssets(bundleName);
     }

    /// <summary>
    /// 卸载所有bundle资源
    /// </summary>
    public void UnloadAllBundle(string type)
    {
        string _type = type.ToLower();
        if (!this.assetBundleType.ContainsKey(_type))
        {
            Debug.LogError(type + " 这个种类的资源不存在");
            return;
        }
        this.assetBundleType[_type].UnloadAllBundle();
    }

    /// <summary>
    /// 卸载一个bundle的所有资源以及加载器
    /// </summary>
    public void DisposeAndUnloadBundleAssets(string type, string bundleName)
    {
        // Unloads the bundle's assets before disposing its loader; each call checks the type on
        // its own, so an unknown type logs the error twice.
        this.UnloadBundleAssets(type, bundleName);
        this.Dispose(type,bundleName);
    }

    /// <summary>
    /// 卸载所有bundle资源以及加载器
    /// </summary>
    public void UnloadAllBundleAndDisposeAll(string type)
    {
        string _type = type.ToLower();
        if (!this.assetBundleType.ContainsKey(_type))
        {
            Debug.LogError(type + " 这个种类的资源不存在");
            return;
        }
        // After everything is disposed the entry is removed, so the next LoadAssetBundle for this
        // type builds a fresh AssetBundleType from the config.
        this.assetBundleType[_type].UnloadAllBundleAndDisposeAll();
        this.assetBundleType[_type] = null;
        this.assetBundleType.Remove(_type);

    }

    /// <summary>
    /// 卸载管理中所有bundle资源以及加载器
    /// </summary>
    public void UnloadAllBundleAndDisposeAll()
    {
        // Goes to AssetBundleRelationManager and does not itself clear assetBundleType, so the
        // AssetBundleType objects created here stay registered.
        AssetBundleRelationManager.UnloadAllBundleAndDisposeAll();
    }
}
