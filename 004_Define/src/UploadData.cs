/*
 * Holds the HTTP address of the game's web server and coroutine helpers for requests. Post sends a
 * form built from a key/value dictionary and logs either the error or the response text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public static class UploadData
{
    /// <summary>
    /// This is built once, when the class is first used, so GameInit.Instance must exist by then.
    /// </summary>
    public static string Server = "http://" + GameInit.Instance.Data + ":80";

    public static IEnumerator Upload(string Order, byte[] Msg)
    {
        yield return null;
    }

    public static IEnumerator ActiveAccount(string text)
    {
        yield return null;
    }

    private static void CloseAccountPanel()
    {
    }


    public static IEnumerator ReName(string Name)
    {
        yield return null;
    }

    private static IEnumerator Post(string url, Dictionary<string, string> postData)
    {
        WWWForm form = new WWWForm();
        foreach (KeyValuePair<string, string> kvp in postData)
        {
            form.AddField(kvp.Key, kvp.Value);
        }

        WWW www = new WWW(url, form);


        yield return www;
        if (www.error != null)
        {
            Debug.Log("error is :" + www.error);
            yield break;
        }

        Debug.Log("request result :" + www.text);
    }
}
