/*
 * Drives the startup screen from launch to the login panels. On the first entry in a process,
 * Start loads or writes the sound config, requests the server list and runs DownLoadMD5File. On
 * Android and iOS that method fetches a manifest of path_md5_size lines and compares it with local
 * files. It then either shows UpdateMenu with the total size or goes straight to
 * DecompressionAsset. Accepting the menu downloads each changed file and then also calls
 * DecompressionAsset. That method loads the config, the manifest, language data and Lua scripts,
 * loads the Init bundles, waits for Static.Login.InitEnd and builds the login UI. Later entries
 * skip the update and loading steps.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using System.IO;
using System;
using LoginNS;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

/*
 * 游戏进入逻辑处理
 */
public class OnEnterGame : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps its value across scene reloads in one process; only the first Start sees
    /// true and runs the update check.
    /// </summary>
    private static bool isFirstEnterGame = true; //第一次进入游戏，资源加载的时候需要释放

    /// <summary>
    /// Relative server paths of the files to fetch, filled by CheckAssets and consumed by
    /// OnUpdateClick.
    /// </summary>
    private List<string> updateFile;
    private Action<float> onNeedUpdateAssets;
    private string resourcesServerIp; //下载更新资源地址
    /// <summary>
    /// Each finished or skipped download adds 1.0, so dividing by updateFile.Count gives the bar
    /// fraction.
    /// </summary>
    private float updateAssetProgress;

    private Dictionary<string, List<string>> dependencies;   //所有需要加载的信息
    private List<string> dependenciesList;
    /// <summary>
    /// Bundles counted as done by the DecompressionProgressShow callbacks.
    /// </summary>
    private int decompressionProgress;  //解压进度
    /// <summary>
    /// Expected bundle count, accumulated over each AddDependenciesCount call.
    /// </summary>
    private int decompressionProgressTotal; //解压进度总合
    private Slider progress;
    private Text progressTxt;
    private Text tipUpTxt;
    private Text tipDownTxt;
    private Transform handle;
    private UpdateMenu updateMenu;   //更新资源菜单

    void Start()
    {
        // Both addresses can be overridden through PlayerPrefs; the literal is used only when no
        // saved value exists.
        resourcesServerIp = PlayerPrefs.GetString("OnEnterGame.resourcesServerIp", "http://203.0.113.10:6633/DownLoad/");

        Static.Server.MatchAddress = PlayerPrefs.GetString("Server.MatchAddress", "203.0.113.11");

        handle = transform.Find("Slider/Handle Slide Area/Handle").transform;
        progress = transform.Find("Slider").GetComponent<Slider>();
        progressTxt = progress.transform.Find("Text").GetComponent<Text>();
        tipUpTxt = transform.Find("tipUp").GetComponent<Text>();
        tipDownTxt = transform.Find("tipDown").GetComponent<Text>();
        updateMenu = transform.Find("UpdateMenu").GetComponent<UpdateMenu>();
        // Declining quits the app; accepting starts the download coroutine.
        updateMenu.AddListener(OnCancelClick, OnUpdateClick);
        updateMenu.gameObject.SetActive(false);
        dependenciesList = new List<string>();
        dependencies = new Dictionary<string, List<string>>();
        tipDownTxt.text = Multilingual.GetFixedLanguage("Fixed_DownTip");
        //通过静态字段判断，如果静态字段是true，说明是第一次进入游戏
        if (isFirstEnterGame)
        {
            // Cleared first so any later Start in this process takes the else branch.
            isFirstEnterGame = false;
            decompressionProgress = 0;
            decompressionProgressTotal = 0;
            onNeedUpdateAssets = OnNeedUpdateAssets;
            Debug.Log("DADADDADADAD");
            Static.Server.Login = PlayerPrefs.GetString("Server.Login", "http://203.0.113.12:8080");
            Http.GetServerList(HttpBean.REQUESTSERVERTYPE.DATASERVER);
            //加载完记得把声音给调出
            SetSoundConfig();
            // On Android and iOS this may stop at the update menu; elsewhere it goes straight to
            // DecompressionAsset.
            StartCoroutine(DownLoadMD5File(onNeedUpdateAssets));
        }
        else
        {
            // Later entries assume the bundles and Lua scripts are already loaded, and build the
            // login UI at once.
            decompressionProgressTotal = 0;
            Http.GetServerList(HttpBean.REQUESTSERVERTYPE.DATASERVER);
            OnCheckComplete();
        }
    }

    void Update()
    {
        // Spins the handle 10 degrees per frame about Z, so its speed follows the frame rate.
        handle.Rotate(Vector3.forward * -10);
    }

    //设置声音
    private void SetSoundConfig()
    {
        Debug.Log("SetSoundConfig");
        SoundConfig soundConfig = null;
        // An existing config is parsed as JSON; otherwise the defaults are written so the next
        // launch finds the file.
        if (File.Exists(PathUnit.GetPathByPlatform() + "SoundConfig.text"))
        {
            soundConfig = JsonUtility.FromJson<SoundConfig>(File.ReadAllText(PathUnit.GetPathByPlatform() + "SoundConfig.text"));
        }
        else
        {
            soundConfig = new SoundConfig();
            string str = JsonUtility.ToJson(soundConfig);
            File.WriteAllText(PathUnit.GetPathByPlatform() + "SoundConfig.text", str);
        }
        SoundManager.SetSoundConfig(soundConfig);
    }

    private void OnCheckComplete()
    {
        InitLoginAssets();
    }

    private void InitLoginAssets()
    {
        // StartPanel is built first because the other panels are parented to it and keep it as
        // their panel. Its three init calls run only after all the children exist.
        StartPanel startPanel = GenericityPool<StartPanel>.Instantiate("UI", "Login", "StartPanel", Vector3.one, Quaternion.identity);
        startPanel.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
        startPanel.gameObject.SetActive(true);

        TagEternal tagEternal = GenericityPool<TagEternal>.Instantiate("UI", "Login", "Eternal", Vector3.one, Quaternion.identity);
        Debug.Log(tagEternal);

        MainLogin mainLogin = GenericityPool<MainLogin>.Instantiate("UI", "Login", "MainPanel", Vector3.one, Quaternion.identity);
        mainLogin.transform.SetParent(startPanel.transform, false);
        mainLogin.gameObject.SetActive(true);
        mainLogin.panel = startPanel;


        UserAgreement userAgreement = GenericityPool<UserAgreement>.Instantiate("UI", "Login", "Agreement", Vector3.one, Quaternion.identity);
        userAgreement.transform.SetParent(startPanel.transform, false);
        userAgreement.gameObject.SetActive(true);
        userAgreement.panel = startPanel;

        ServerPanel servetPanel = GenericityPool<ServerPanel>.Instantiate("UI", "Login", "ServerChange", Vector3.one, Quaternion.identity);
        servetPanel.transform.SetParent(startPanel.transform, false);
        servetPanel.gameObject.SetActive(true);
        servetPanel.panel = startPanel;

        RegisiterPanel regist = GenericityPool<RegisiterPanel>.Instantiate("UI", "Login", "RegisterPanel", Vector3.one, Quaternion.identity);
        regist.transform.SetParent(startPanel.transform, false);
        regist.gameObject.SetActive(true);
        regist.panel = startPanel;

        startPanel.InitAccountData();
        startPanel.InitStart();
        startPanel.JudgeState();
        // The loading screen hides itself once the login UI is built.
        this.gameObject.SetActive(false);
    }

    private void OnNeedUpdateAssets(float fileSize)
    {
        // The size is the summed third manifest field divided by 1024; for example, 2048 + 1024
        // gives 3.00M.
        updateMenu.SetHintInfo(
           Multilingual.GetFixedLanguage("Fixed_UpdateAssetsSize") + ((fileSize / 1024f).ToString("f2") + "M")
       );
        updateMenu.gameObject.SetActive(true);
    }

    private void OnUpdateAssetProgressShow(float progress)
    {
        updateAssetProgress += progress;
        // For example, two of four files done gives 2 / 4 = 0.5.
        SetProgress(updateAssetProgress / updateFile.Count);
    }

    private void OnCheckMd5File(float progress)
    {
        SetProgress(progress);
    }

    /// <summary>
    /// 解压进度
    /// </summary>
    private void DecompressionProgressShow(string bundleName)
    {
        decompressionProgress++;
        // For example, 3 done of 12 expected gives 0.25, shown as 25%.
        SetProgress((float)decompressionProgress / decompressionProgressTotal);
    }

    private void DecompressionProgressShow(float pro)
    {
        // The float is truncated, so 0.7 adds nothing and only whole values advance the count.
        decompressionProgress += (int)pro;
        float temp = (float)decompressionProgress / decompressionProgressTotal;
        SetProgress(temp);
    }

    /// <summary>
    /// 设置认证背景图
    /// </summary>
    /// <param name="bytes"></param>
    private void SetCheckImage(byte[] bytes)
    {
        File.WriteAllBytes(Application.temporaryCachePath + "/checkImage.jpg", bytes);
        GetCheckBgSprite(bytes);
    }

    private Sprite GetCheckBgSprite(byte[] bytes)
    {
        // LoadImage resizes the texture to the image's own size, replacing the screen-sized start.
        Texture2D checkTexture2d = new Texture2D(Screen.width, Screen.height);
        checkTexture2d.LoadImage(bytes);
        // A zero pivot puts the sprite's origin at its bottom-left corner.
        Sprite screenSprite = Sprite.Create(checkTexture2d, new Rect(0, 0, checkTexture2d.width, checkTexture2d.height), Vector2.zero);
        return screenSprite;
    }

    private void OnUpdateClick()
    {
        StartCoroutine(DownLoadAssets(updateFile, OnUpdateAssetProgressShow));
    }

    private void OnCancelClick()
    {
        // Declining the update ends the app; no path continues without downloading.
        Application.Quit();
    }

    private void SetProgress(float value)
    {
        progress.value = value;
        // The percent is truncated; for example, 0.999 shows 99%.
        progressTxt.text = (int)(value * 100) + "%";
    }

    /// <summary>
    /// Loads the Login table's bundles one at a time with decompression progress, runs that table's
    /// Lua callback, then builds the login UI.
    /// </summary>
    private IEnumerator LoadLoginAssets()
    {
        tipUpTxt.text = Multilingual.GetFixedLanguage("Fixed_LoadAssets");
        Action onLoginComplete;
        //统计场景加载资源的数量，初始化进度条
        AddDependenciesCount("Login", out onLoginComplete);
        //第一步 加载相关的AB
        foreach (KeyValuePair<string, List<string>> dict in dependencies)
        {
            foreach (string value in dict.Value)
            {
                AssetBundleManager.Instance.LoadAssetBundle(dict.Key, value, null, new onLoadComplate(DecompressionProgressShow), this);
                while (!AssetBundleManager.Instance.IsFinish(dict.Key, value))
                {
                    yield return null;
                }
            }
        }
        if (onLoginComplete != null)
        {
            onLoginComplete();
        }
        //二次验证
        OnCheckComplete();
    }


    /// <summary>
    /// 下载Md5文件 与本地做对比
    /// </summary>
    /// <returns></returns>
    private IEnumerator DownLoadMD5File(Action<float> onNeedUpdateAssets)
    {
        // Only Android and iOS check for updates; other platforms go straight to loading.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Debug.Log("DownLoadMD5File");
            tipUpTxt.text = Multilingual.GetFixedLanguage("Fixed_CheckUpdate");
            // The manifest URL is the server base, then the platform folder, then
            // AssetsConfig.bytes.
            using (WWW md5File = new WWW(resourcesServerIp + PathUnit.GetPlatform() + "AssetsConfig.bytes"))
            {
                while (!md5File.isDone)
                {
                    // Progress is polled every frame while the request runs.
                    OnCheckMd5File(md5File.progress);
                    yield return null;
                }

                yield return md5File;

                if (!string.IsNullOrEmpty(md5File.error))
                {
                    Debug.LogError(md5File.error);
                }

                OnCheckMd5File(1.0f);
                string path = PathUnit.GetBundlePath();
                // One manifest entry per line; CheckAssets skips empty lines.
                string[] fileInfo = Encoding.UTF8.GetString(md5File.bytes).Split('\n');
                float fileSize = 0;
                CheckAssets(path, fileInfo, out updateFile, out fileSize);
                // Any changed or missing file shows the update menu and ends this coroutine; the
                // menu buttons decide what happens next.
                if (updateFile != null && updateFile.Count > 0)
                {
                    if (onNeedUpdateAssets != null)
                    {
                        onNeedUpdateAssets(fileSize);
                    }
                }
                else
                {
                    yield return DecompressionAsset();
                }
            }
        }
        else
        {
            yield return DecompressionAsset();
        }
    }

    /// <summary>
    /// 检查文件
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    private void CheckAssets(string path, string[] fileInfoArray, out List<string> updateFile, out float fileSize)
    {
        fileSize = 0;
        updateFile = new List<string>();
        foreach (string temp in fileInfoArray)
        {
            if (string.IsNullOrEmpty(temp)) continue;
            // Each line is path_md5_size, so a path containing '_' would shift the md5 and size
            // into the wrong fields.
            string[] fileInfo = temp.Split('_');
            string dataPath = (path + "/" + fileInfo[0]).Trim();
            string filePath = string.Empty;
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // On mobile, local bundles are stored flat with '|' in place of '/', so
                // ui/a.assetbundle is looked up as path|ui|a.assetbundle.
                fileInfo[0] = fileInfo[0].Replace("/", "|");
                filePath = (path + "|" + fileInfo[0]).Trim();
            }
            else
            {
                filePath = (path + "/" + fileInfo[0]).Trim();
            }
            if (File.Exists(filePath))
            {
                string data = GetFileMD5(filePath);
                // GetFileMD5 yields lowercase hex, so the manifest must use lowercase for a match.
                if (!data.Equals(fileInfo[1].Trim()))
                {
                    Debug.Log(dataPath + "   资源需要更新");
                    fileSize += float.Parse(fileInfo[2]);
                    // The list keeps '/' separators and drops the platform root, leaving a path
                    // relative to the server base.
                    updateFile.Add(dataPath.Replace(PathUnit.GetPathByPlatform(), string.Empty));
                }
            }
            else
            {
                // A missing file is always fetched, and its size counts toward the total.
                Debug.Log(dataPath + "   资源不存在");
                fileSize += float.Parse(fileInfo[2]);
                updateFile.Add(dataPath.Replace(PathUnit.GetPathByPlatform(), string.Empty));
            }
        }
    }

    private string GetFileMD5(string path)
    {
        // The 16-byte hash becomes 32 lowercase hex characters through x2 formatting.
        MD5 md5 = new MD5CryptoServiceProvider();
        // FileMode.Open throws on a missing file; CheckAssets calls this only after File.Exists.
        FileStream fileStream = new FileStream(path, FileMode.Open);
        byte[] hash = md5.ComputeHash(fileStream);
        fileStream.Close();
        StringBuilder hashString = new StringBuilder(hash.Length);
        foreach (byte item in hash)
        {
            hashString.Append(item.ToString("x2"));
        }
        return hashString.ToString().Trim();
    }

    /// <summary>
    /// 解压资源 如果有AB包不存在,则下载
    /// </summary>
    /// <returns></returns>
    private IEnumerator DecompressionAsset()
    {
        tipUpTxt.text = Multilingual.GetFixedLanguage("Fixed_DecompressionAssets");
        // These three loads start together; the loops below wait for all of them before the Lua
        // scripts bundle is requested.
        AssetBundleManager.Instance.LoadConfig(this);
        AssetBundleManifestManager.Instance.LoadManifest(this);
        //加载多语言
        Multilingual.LoadFromAssetBundle(this);
        while (!Multilingual.isFinish)
        {
            yield return null;
        }
        while (!AssetBundleManager.Instance.isLoadConfig)
        {
            yield return null;
        }
        while (!AssetBundleManifestManager.Instance.isFinish)
        {
            yield return null;
        }
        AssetBundleManager.Instance.LoadAssetBundle("File", "LuaScripts", null, null, this);
        while (!AssetBundleManager.Instance.IsFinish("File", "LuaScripts"))
        {
            yield return null;
        }
        // The scripts must be in LuaManager before AddDependenciesCount, which reads its tables
        // from Lua.
        LuaManager.Instance.LoadLuaScript(AssetBundleManager.Instance.LoadAllAssets("File", "LuaScripts"));
        Action onComplete;
        //统计场景加载资源的数量，初始化进度条
        AddDependenciesCount("Init", out onComplete);
        //卸载一个没有的AB提高效率                         
        AssetBundleManager.Instance.UnloadAllBundleAndDisposeAll("File");
        //第一步 核对并且下载资源
        foreach (KeyValuePair<string, List<string>> dict in dependencies)
        {
            foreach (string value in dict.Value)
            {
                // Bundles load one at a time, and each completion advances the bar through
                // DecompressionProgressShow(string).
                AssetBundleManager.Instance.LoadAssetBundle(dict.Key, value, null, new onLoadComplate(DecompressionProgressShow), this, false);
                while (!AssetBundleManager.Instance.IsFinish(dict.Key, value))
                {
                    yield return null;
                }
            }
        }

        // The Init table's Lua callback runs once every listed bundle has finished loading.
        if (onComplete != null)
        {
            onComplete();
        }
        // The login screen needs the server list asked for in Start (ServerPanel.Awake, Http.Login).
        while (!Static.Login.InitEnd)
        {
            yield return null;
        }
        OnCheckComplete();
    }

    /// <summary>
    /// 统计需要在一个场景需要加载的ab
    /// </summary>
    private void AddDependenciesCount(string scene)
    {
        // lastCount lets repeated calls count only the dependencies not gathered before, because
        // dependenciesList is kept across calls.
        int lastCount = dependenciesList.Count;
        dependencies = new Dictionary<string, List<string>>();
        LuaManager.Instance.InitLuaTable("LoadingScene");
        LuaManager.Instance.Get("LoadingScene" + scene, out dependencies);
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

                string path = dict.Key.ToLower() + "/" + v.ToLower() + ".assetbundle";
                if (dependenciesList.Contains(path))
                {
                    dependenciesUIPrefabList.Add(path);
                }
            }
            decompressionProgressTotal += dict.Value.Count;
        }
        // For example: 5 dependencies from an earlier call, 3 new ones here, and 4 listed bundles
        // of which 1 is also a dependency give 4 + (8 − 5 − 1) = 6.
        decompressionProgressTotal += dependenciesList.Count - lastCount - dependenciesUIPrefabList.Count;
        for (int i = 0; i < dependenciesUIPrefabList.Count; i++)
        {
            dependencies.Remove(dependenciesUIPrefabList[i]);
        }
    }

    /// <summary>
    /// 统计需要在一个场景需要加载的ab
    /// </summary>
    private void AddDependenciesCount(string scene, out Action onComplete)
    {
        // Same counting as the one-argument overload, but the Lua table replaces dependencies
        // directly and the scene's completion callback is read too.
        int lastCount = dependenciesList.Count;
        LuaManager.Instance.InitLuaTable("LoadingScene");
        LuaManager.Instance.Get("LoadingScene" + scene, out dependencies);
        // The callback comes from the entry with the suffix Function and may be null.
        LuaManager.Instance.Get("LoadingScene" + scene + "Function", out onComplete);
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

                string path = dict.Key.ToLower() + "/" + v.ToLower() + ".assetbundle";
                if (dependenciesList.Contains(path))
                {
                    dependenciesUIPrefabList.Add(path);
                }
            }

            decompressionProgressTotal += dict.Value.Count;
        }
        decompressionProgressTotal += dependenciesList.Count - lastCount - dependenciesUIPrefabList.Count;
        for (int i = 0; i < dependenciesUIPrefabList.Count; i++)
        {
            dependencies.Remove(dependenciesUIPrefabList[i]);
        }
    }

    /// <summary>
    /// 下载需要更新的资源
    /// </summary>
    /// <returns></returns>
    private IEnumerator DownLoadAssets(List<string> updateFile, Action<float> onUpdateProgressShow)
    {

        if (updateFile == null || updateFile.Count <= 0)
        {
            Debug.LogError("没有需要更新的资源");
            yield break;
        }
        // The bar restarts at zero for the download phase.
        progress.value = 0;
        tipUpTxt.text = Multilingual.GetFixedLanguage("Fixed_UpdateAssets");
        if (!Directory.Exists(PathUnit.GetBundlePath()))
        {
            Directory.CreateDirectory(PathUnit.GetBundlePath());
        }
        string serverPath = resourcesServerIp;
        WWW data = null;
        foreach (string filePath in updateFile)
        {
            string localName = filePath;
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // On mobile, local names use '|', matching the flat layout that CheckAssets looks
                // in.
                localName = localName.Replace("/", "|");
            }
            // The destination must resolve inside the platform folder. Anything else is skipped
            // but still counted, so the bar still reaches 100%.
            if (!IsInsideFolder(PathUnit.GetPathByPlatform(), PathUnit.GetPathByPlatform() + localName))
            {
                Debug.LogError(filePath);
                if (onUpdateProgressShow != null)
                {
                    onUpdateProgressShow(1.0f);
                }
                continue;
            }
            Debug.Log(serverPath + filePath);
            // The request uses the '/' form of the path, appended to the server base.
            using (data = new WWW(serverPath + filePath))
            {
                yield return data;

                // A failed file is logged, counted as done and skipped, so later files still
                // download.
                if (!string.IsNullOrEmpty(data.error))
                {
                    Debug.LogError(data.error);
                    if (onUpdateProgressShow != null)
                    {
                        onUpdateProgressShow(1.0f);
                    }
                    continue;
                }
                if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
                {
                    // Only the editor keeps nested folders, so the target directory is created
                    // there first.
                    string tPath = Path.GetDirectoryName(PathUnit.GetPathByPlatform() + filePath);
                    if (!Directory.Exists(tPath))
                    {
                        Directory.CreateDirectory(tPath);
                    }
                }
                string url = filePath;
                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    url = url.Replace("/", "|");
                }
                Debug.Log(PathUnit.GetPathByPlatform() + url);
                File.WriteAllBytes(PathUnit.GetPathByPlatform() + url, data.bytes);
                // A .jpg is also written to the temporary cache and decoded into a sprite.
                if (Path.GetExtension(filePath).Equals(".jpg"))
                {
                    SetCheckImage(data.bytes);
                }
                data.Dispose();
                if (onUpdateProgressShow != null)
                {
                    onUpdateProgressShow(1.0f);
                }
            }
        }

        Debug.Log("更新完毕");
        // After the last file, the flow joins the normal loading path without rechecking the
        // manifest.
        yield return DecompressionAsset();
    }

    private static bool IsInsideFolder(string baseFolder, string target)
    {
        // The root gets a trailing separator so a sibling like /data/abc does not pass for
        // /data/ab; the ordinal compare is case-sensitive.
        string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
            .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(string.IsNullOrEmpty(target) ? "." : target);
        return full.StartsWith(root, StringComparison.Ordinal);
    }
}
