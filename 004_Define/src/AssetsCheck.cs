/*
 * A MonoBehaviour that, on Awake, waits for AssetBundleManager's configuration, loads one bundle
 * and logs when it is ready. The other coroutines compare local bundle files with a remote list of
 * MD5 hashes and download those that differ. DownLoadMD5File reads the list, CheckAssets fills
 * updateFile and adds up the size, and DownLoadAssets fetches each listed path from the server and
 * writes it under the platform cache root. On Android and iOS, stored file names use '|' where the
 * path has '/', and the checking and writing code follow the same rule.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;


public class AssetsCheck : MonoBehaviour
{
    /// <summary>
    /// 需要更新的资源
    /// </summary>
    List<string> updateFile;
    /// <summary>
    /// Receives the total size of the files to update; Awake points it at OnNeedUpdateAssets, which
    /// logs it.
    /// </summary>
    Action<float> onNeedUpdateAssets;
    public Image image;

    private void Awake()
    {
        onNeedUpdateAssets = OnNeedUpdateAssets;
        StartCoroutine(Load());
    }

    /// <summary>
    /// Polls once per frame, first for the configuration and then for the "Hero" type's "Revolver"
    /// entry to finish. No callbacks are passed, so completion is only seen through IsFinish.
    /// </summary>
    IEnumerator Load()
    {
        //等待配置加载完成
        while (!AssetBundleManager.Instance.isLoadConfig)
        {
            yield return null;
        }
        //加载角色包   Revolver
        AssetBundleManager.Instance.LoadAssetBundle("Hero", "Revolver", null, null, this, true);
        //等待加载完成
        while (!AssetBundleManager.Instance.IsFinish("Hero", "Revolver"))
        {
            yield return null;
        }
        Debug.Log("Finish");
    }


    IEnumerator LoadScene()
    {
        //等待配置加载完成
        while (!AssetBundleManager.Instance.isLoadConfig)
        {
            yield return null;
        }
        //加载角色包   Revolver
        AssetBundleManager.Instance.LoadAssetBundle("Hero", "Revolver", null, null, this, true);
        //等待加载完成
        while (!AssetBundleManager.Instance.IsFinish("Hero", "Revolver"))
        {
            yield return null;
        }
        Debug.Log("加载完毕");
    }

    private void OnNeedUpdateAssets(float fileSize)
    {
        Debug.Log("更新资源大小 = " + fileSize + "M");
    }

    /// <summary>
    /// 检查资源
    /// </summary>
    /// <param name="onNeedUpdateAssets">需要更新资源时输出资源大小的委托</param>
    /// <returns></returns>
    IEnumerator DownLoadMD5File(Action<float> onNeedUpdateAssets)
    {
        // The list's address is read from PlayerPrefs, with a built-in default; each line of the
        // response describes one file.
        using (WWW www = new WWW(PlayerPrefs.GetString("AssetsCheck.AndroidAssetsConfig", "http://203.0.113.87:6632/DownLoad/AndroidAssetsConfig.txt")))
        {
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                // The error is only logged; the response text is still split and checked below.
                Debug.LogError(www.error);
            }
            string path = PathUnit.GetBundlePath();
            string[] fileInfo = www.text.Split('\n');
            float fileSize = 0;
            // The out parameter replaces the updateFile field, so the field always holds the
            // result of the latest check.
            CheckAssets(path,fileInfo, out updateFile, out fileSize);
            if (updateFile != null && updateFile.Count > 0 && onNeedUpdateAssets != null)
            {
                onNeedUpdateAssets(fileSize);
            }
        }
    }

    /// <summary>
    /// 检查资源
    /// </summary>
    /// <param name="path"></param>
    /// <param name="fileInfoArray"></param>
    /// <param name="updateFile"></param>
    /// <param name="fileSize"></param>
    private void CheckAssets(string path, string[] fileInfoArray, out List<string> updateFile, out float fileSize)
    {
        fileSize = 0;
        updateFile = new List<string>();
        foreach (string item in fileInfoArray)
        {
            // Each line is split on '_' into a path relative to the platform folder, an MD5 and a
            // size; for example, "ui/a.ab_h_1.5" gives "ui/a.ab", "h" and 1.5. Blank lines, such
            // as one after a trailing newline, are skipped.
            if(string.IsNullOrEmpty(item))
            {
                continue;
            }
            //分割字符串
            string[] info = item.Split('_');
            //拼接资源全路径
            string fullPath = (path + "/" + info[0]).Trim();
            string fullPathAndroid = string.Empty;
            //如果是安卓或IOS，路径中的'/'要转换成'|'
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // On mobile the file sits flat in the cache root: with a bundle path ending in
                // "/Android" and entry "ui/a.ab", the file checked is ".../Android|ui|a.ab".
                info[0] = info[0].Replace("/", "|");
                fullPathAndroid = (path + "|" + info[0]).Trim();
            }
            else
            {
                fullPathAndroid = (path + "/" + info[0]).Trim();
            }
            //如果资源已经下载
            if (File.Exists(fullPathAndroid))
            {
                //对比md5
                if (!GetFileMD5(fullPathAndroid).Equals(info[1].Trim()))
                {
                    Debug.Log(fullPath + "   资源需要更新");
                    // The third field is parsed with float.Parse and summed; OnNeedUpdateAssets
                    // logs the total with an "M" suffix.
                    fileSize += float.Parse(info[2]);
                    // Removing the cache root leaves, for example, "Android/ui/a.ab". That string
                    // is both the path on the server and, once '/' becomes '|' on mobile, the
                    // local file name DownLoadAssets writes.
                    updateFile.Add(fullPath.Replace(PathUnit.GetPathByPlatform(),string.Empty));
                }
            }
            else//如果不存在
            {
                Debug.Log(fullPath + "   资源不存在");
                fileSize += float.Parse(info[2]);
                updateFile.Add(fullPath.Replace(PathUnit.GetPathByPlatform(),string.Empty));
            }

        }
    }

    /// <summary>
    /// 获得MD5
    /// </summary>
    /// <param name="path">本地路径</param>
    /// <returns></returns>
    private string GetFileMD5(string path)
    {
        // Hashes the whole file and writes the 16 digest bytes as 32 lowercase hex characters.
        MD5 md5 = new MD5CryptoServiceProvider();
        FileStream fileStream = new FileStream(path, FileMode.Open);
        byte[] data = md5.ComputeHash(fileStream);
        fileStream.Close();
        StringBuilder sb = new StringBuilder(data.Length);
        foreach (var item in data)
        {
            sb.Append(item.ToString("x2"));
        }
        return sb.ToString().Trim();
    }

    /// <summary>
    /// 下载资源
    /// </summary>
    /// <param name="updateFile">记录需要更新的资源</param>
    /// <returns></returns>
    IEnumerator DownLoadAssets(List<string> updateFile)
    {
        if (updateFile == null || updateFile.Count <= 0)
        {
            Debug.LogError("没有需要更新的资源");
            yield break;
        }
        //如果资源文件夹不再
        if (!Directory.Exists(PathUnit.GetBundlePath()))
        {
            //则创建文件夹
            Directory.CreateDirectory(PathUnit.GetBundlePath());
        }
        //更新资源的服务器地址
        string serverPath = PlayerPrefs.GetString("AssetsCheck.serverPath", "http://203.0.113.87:6632/DownLoad/");
        WWW www = null;
        Debug.Log(updateFile.Count);
        foreach (string filePath in updateFile)
        {
            // Each entry must resolve inside the cache root before anything is fetched or written;
            // an entry that would climb out, such as "../x", is logged and skipped.
            if (!IsInsideFolder(PathUnit.GetPathByPlatform(), filePath))
            {
                Debug.LogError(filePath + " 资源路径无效");
                continue;
            }
            using (www = new WWW(serverPath + filePath))
            {
                yield return www;
                if (!string.IsNullOrEmpty(www.error))
                {
                    Debug.LogError(www.error);
                    // A failed download skips that file and moves on to the next one.
                    continue;
                }
                //如果是编辑器，先创建资源所在的目录
                if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
                {
                    // The editor keeps the '/' layout, so the file's subdirectory has to exist
                    // before the write.
                    string direPath = Path.GetDirectoryName(PathUnit.GetPathByPlatform() + filePath);
                    if (!Directory.Exists(direPath))
                    {
                        Directory.CreateDirectory(direPath);
                    }
                }
                //目录转换
                string path = filePath;
                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    path = path.Replace("/", "|");
                }
                // WriteAllBytes replaces any existing file at that path.
                File.WriteAllBytes(PathUnit.GetPathByPlatform() + path, www.bytes);
                www.Dispose();//释放文件
            }
        }
    }

    /// <summary>
    /// 判断资源路径是否位于指定目录之内
    /// </summary>
    /// <param name="baseFolder">目录</param>
    /// <param name="filePath">相对资源路径</param>
    /// <returns></returns>
    private static bool IsInsideFolder(string baseFolder, string filePath)
    {
        if (string.IsNullOrEmpty(filePath))
        {
            return false;
        }
        // Both paths are made absolute, and the root gets a trailing separator so that a sibling
        // such as "cache2" does not pass as being inside "cache"; an ordinal prefix test then
        // decides.
        string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
        {
            root += Path.DirectorySeparatorChar;
        }
        string full = Path.GetFullPath(baseFolder + filePath);
        return full.StartsWith(root, StringComparison.Ordinal);
    }


}
