/*
 * Runs the loading screen between scenes. A caller sets the static sceneName, and Start then
 * drives the LoadScene coroutine. The coroutine reads the scene's bundle list and completion
 * callback from Lua tables and loads those bundles one at a time. It then releases the previous
 * scene's listed bundles, loads the scene's own bundle unless the scene is Login, and loads the
 * scene asynchronously. Counted bundle completions fill the first half of the bar, and the scene
 * load fills the second half.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using LoginNS;
using System.Collections.Generic;
using System;

/*
 * 加载场景界面
 */ 
public class LoadingScene : MonoBehaviour
{
    /// <summary>
    /// Static so it survives the scene change; SetSceneName must run before this object's Start.
    /// </summary>
    public static string sceneName;                     //目标场景名字
    /// <summary>
    /// DisposeBundle reads this before it is overwritten, so the first load releases the bundles
    /// listed for Login.
    /// </summary>
    public static string lastSceneName = "Login";       //上一个场景名字

    private AsyncOperation ao;                          //异步操作对象
    private Action<AsyncOperation> onLoadingComplete;   //加载场景完毕时进行的事件
    private Slider progressUI;
    private Text progressText;
    private Text downTipText;
    private int progress;                               //加载进度
    private int progressTotal;                          //进度的总和
    private Dictionary<string, List<string>> dependencies;   //所有需要加载的信息
    private List<string> dependenciesList;

    private void Awake()
    {
        progressUI = transform.Find("Slider").GetComponent<Slider>();
        progressText = progressUI.transform.Find("Text").GetComponent<Text>();
        downTipText = transform.Find("downTip").GetComponent<Text>();
        progressText.font = (Font)AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "SourceHanSansCN-Bold");
        transform.Find("tip").GetComponent<Text>().text = Multilingual.GetFixedLanguage("Fixed_LoadAssets");
        downTipText.text = Multilingual.GetFixedLanguage("Fixed_DownTip");
    }

    void Start()
    {
        StartCoroutine(LoadScene());
    }

    /// <summary>
    /// 设置场景 名字
    /// </summary>
    /// <param name="scene"></param>
    public static void SetSceneName(string scene)
    {
        sceneName = scene;
    }

    /// <summary>
    /// 统计需要加载的文件
    /// </summary>
    private void AddDependenciesCount()
    {
        dependencies = new Dictionary<string, List<string>>();
        dependenciesList = new List<string>();
        dependencies = new Dictionary<string, List<string>>();
        LuaManager.Instance.InitLuaTable("LoadingScene");
        // Fills dependencies from the Lua table named LoadingScene plus the scene name, mapping a
        // folder name to its bundle names.
        LuaManager.Instance.Get("LoadingScene" + sceneName, out dependencies);
        List<string> dependenciesUIPrefabList = new List<string>();
        foreach (KeyValuePair<string, List<string>> dict in dependencies)
        {
            foreach (string v in dict.Value)
            {
                string[] temp = AssetBundleManifestManager.Instance.GetDependencies(AssetBundleManager.Instance.GetBundleName(dict.Key, v));
                for (int i = 0; i < temp.Length; i++)
                {
                    if (!dependenciesList.Contains(temp[i]))
                    {
                        dependenciesList.Add(temp[i]);
                    }
                }

                // This is the listed bundle's own path in the lowercase folder/name.assetbundle
                // form. If it is already among the gathered dependencies, it is counted once
                // rather than twice. For example, listing A then B, where A depends on b and c,
                // counts 2 + 2 − 1 = 3.
                string path = dict.Key.ToLower() + "/" + v.ToLower() + ".assetbundle";
                if (dependenciesList.Contains(path))
                {
                    dependenciesUIPrefabList.Add(path);
                }
            }
            progressTotal += dict.Value.Count;
        }
        progressTotal += dependenciesList.Count - dependenciesUIPrefabList.Count;
        for (int i = 0; i < dependenciesUIPrefabList.Count; i++)
        {
            dependencies.Remove(dependenciesUIPrefabList[i]);
        }
        
    }

    /// <summary>
    /// 卸载上一个场景的资源
    /// </summary>
    private void DisposeBundle()
    {
        if (string.IsNullOrEmpty(lastSceneName)) return;
        Dictionary<string, List<string>> lastDic = new Dictionary<string, List<string>>();
        LuaManager.Instance.InitLuaTable("LoadingScene");
        LuaManager.Instance.Get("LoadingScene" + lastSceneName + "Dispose", out lastDic);
        foreach (KeyValuePair<string, List<string>> dict in lastDic)
        {
            foreach (string v in dict.Value)
            {
                AssetBundleManager.Instance.DisposeAndUnloadBundleAssets(dict.Key, v);
            }
        }
        //删除目标场景
        AssetBundleManager.Instance.Dispose("Scene", lastSceneName);
    }

    IEnumerator LoadScene()
    {
        // The completion callback comes from the Lua entry with the suffix Function and can be
        // absent, hence the null check before the final call.
        LuaManager.Instance.Get<string, Action<AsyncOperation>>("LoadingScene" + sceneName + "Function", out onLoadingComplete);
        AddDependenciesCount();
        //第一步 加载相关的AB
        foreach(KeyValuePair<string,List<string>> dict in dependencies)
        {
            foreach(string value in dict.Value)
            {
                // Bundles load one at a time; ProgressShow(string) is passed as the per-bundle
                // callback and moves the first half of the bar.
                AssetBundleManager.Instance.LoadAssetBundle(dict.Key, value, null, new onLoadComplate(ProgressShow), this);              
                while (!AssetBundleManager.Instance.IsFinish(dict.Key, value))
                {
                    yield return null;
                }
            }
        }
        // Runs after the new bundles are in and before lastSceneName is replaced, since it reads
        // the old name.
        DisposeBundle();
        //赋值
        lastSceneName = sceneName;

        // Login is loaded without a scene bundle.
        if (!sceneName.Equals("Login"))
        {
            //第二步 加载目标场景的ab，注意这个时候场景还没加载完成
            AssetBundleManager.Instance.LoadAssetBundle("Scene", sceneName, null, null, this);
            while (!AssetBundleManager.Instance.IsFinish("Scene", sceneName))
            {
                yield return null;
            }
        }
        //第三步 本地加载目标场景
        ao = SceneManager.LoadSceneAsync(sceneName);
        // Unity reports load progress up to 0.9 before activation, so the loop ends there;
        // meanwhile the bar moves from 50% toward 95%.
        while (ao.progress < 0.9f)
        {
            ProgressShow(ao.progress);
            yield return null;
        }

        LuaManager.Instance.Tick();
        // Once the scene is in, unused assets are freed and a collection is forced before the bar
        // shows 100%.
        Resources.UnloadUnusedAssets();
        GC.Collect();
        ProgressShow(1.0f);
        //第四步 加载完场景后 做的事情
        if (onLoadingComplete != null)
        {
            onLoadingComplete(ao);
        }
    }

    /// <summary>
    /// 加载一个ab 更新显示进度
    /// </summary>
    private void ProgressShow(string bundleName)
    {
        progress++;
        // First half of the bar: 1 of 4 bundles gives 1 / 4 / 2 = 0.125, shown as 12%.
        float pro = (float)progress / progressTotal / 2.0f;
        print(pro);
        progressUI.value = pro;
        progressText.text = (int)(pro * 100) + "%";
    }

    private void ProgressShow(float progress)
    {
        // Second half: an operation progress of 0.5 gives (1 + 0.5) / 2 = 0.75, shown as 75%.
        float pro = (1.0f + progress) / 2.0f;
        print(pro);
        progressUI.value = pro;
        progressText.text = (int)(pro * 100) + "%";
    }
}
