/*
 * Copies text to the Android clipboard through a native Java plugin object, which is fetched once
 * in the static constructor and used by every OnCopy call.
 */
using UnityEngine;

public class Clipboard
{
    static AndroidJavaObject jo = null;

    // 静态构造函数 获取原生插件对象
    static Clipboard()
    {
        // AndroidJavaClass 对应Java中的一个class
        // AndroidJavaObject 对应Java中的一个object对象
        AndroidJavaClass jc = new AndroidJavaClass("com.example.clipboard.NativePlugin");
        jo = jc.CallStatic<AndroidJavaObject>("GetInstance");
    }

    public static void OnCopy(string content)
    {
        jo.Call("onClickCopy", content);
    }
}
