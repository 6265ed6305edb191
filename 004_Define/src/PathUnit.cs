/*
 * Builds the local folders for bundles. GetPathByPlatform gives the root with a trailing '/': the
 * temporary cache on Android and iOS, StreamingAssets in the editors. GetBundlePath appends the
 * platform folder name, so on Android it is the temporary cache path plus "Android".
 */
using UnityEngine;

/// <summary>
/// 路径相关的类
/// </summary>
public static class PathUnit
{
    /// <summary>
    /// 获得AB包的路径
    /// </summary>
    /// <returns></returns>
    public static string GetBundlePath()
    {

        return GetPathByPlatform()+GetPlatform();
    }

    /// <summary>
    /// 获得平台名称
    /// </summary>
    /// <returns></returns>
    public static string GetPlatform()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android: return "Android"; 
            case RuntimePlatform.IPhonePlayer: return "IOS"; 
            case RuntimePlatform.WindowsEditor: return "Windows";
            // The macOS editor uses the "IOS" folder name.
            case RuntimePlatform.OSXEditor: return "IOS";
            // Any other platform logs an error and gets an empty string from both methods here, so
            // GetBundlePath returns an empty string as well.
            default: Debug.LogError(Application.platform + " 该平台不存在"); return string.Empty;
        }
    }

    /// <summary>
    /// 返回根据不同平台的缓存路径
    /// </summary>
    /// <returns></returns>
    public static string GetPathByPlatform()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android: return Application.temporaryCachePath + "/";
            case RuntimePlatform.IPhonePlayer: return Application.temporaryCachePath + "/";
            case RuntimePlatform.WindowsEditor:return Application.streamingAssetsPath + "/";
            case RuntimePlatform.OSXEditor: return Application.streamingAssetsPath + "/"; 
            default: Debug.LogError(Application.platform + " 该平台不存在"); return string.Empty;
        }
    }
}
