/*
 * Unloads the main UI and sound bundles, loads the "Fight" scene in the background with activation
 * held or not by the static flag, and shows both sides' names and hero portraits when the match is
 * in the Loading state. Each frame, Update reads load progress from the shared static operation;
 * once it reaches 0.9 it either activates the scene directly or, in the Loading state, sends one
 * load-end message after a one-second delay. Activation in that state waits until the static LED
 * flag is set or 15 seconds have passed since the battle start, then Setasync releases the scene.
 */
using DG.Tweening;
using Proto;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{
    public float loadingTime;
    /// <summary>
    /// Shared by every instance; GetAsyncProgress and Setasync dereference it, so LoadScene must
    /// have run first.
    /// </summary>
    public static AsyncOperation async;
    private float progress;
    public static string scene;
    public bool LedSended;

    public Dictionary<string, Sprite> imgdic = new Dictionary<string, Sprite>();
    public static bool LED;
    /// <summary>
    /// Read once in LoadScene; when false, the load stops at 0.9 progress until something sets
    /// activation on the operation.
    /// </summary>
    public static bool allowSceneActivation = false;

    public GameObject head1group;
    public UnityEngine.UI.Image lefthead;
    public UnityEngine.UI.Image righthead;

    public GameObject head3group;
    public List<UnityEngine.UI.Image> left3;
    public List<UnityEngine.UI.Image> right3;

    public List<Sprite> imglist;
    public Text leftName;
    public Text RightName;

    public bool LedTriggle;

    /// <summary>
    /// Set to local time by Setasync when the scene is released; Update measures its 15-second
    /// timeout from Static.Battle.GameStart instead.
    /// </summary>
    public static DateTime GameStart;
    private void Start()
    {
        AssetBundleManager.Instance.DisposeAndUnloadBundleAssets("UI", "MainUIScene");
        AssetBundleManager.Instance.DisposeAndUnloadBundleAssets("Sounds", "Main");
        LoadingScene.lastSceneName = null;
        Resources.UnloadUnusedAssets();
        GC.Collect();
        loadingTime = 0;
        for (int i = 0; i < imglist.Count; i++)
        {
            // Add throws on two sprites with the same name, so names in imglist must be unique.
            imgdic.Add(imglist[i].name, imglist[i]);
        }
        LED = false;
        // Started before the portrait setup, so a failed sprite lookup below does not stop the
        // scene load.
        StartCoroutine(LoadScene());

        if (Static.Match.GameState == MatchState.Loading)
        {
            var l = Static.Battle.templeft;
            var r = Static.Battle.tempright;
            leftName.text = l.Name;
            RightName.text = r.Name;
            // Lookups throw if no sprite matches the HeroType name.
            if (l.Heros.Count <= 1)
            {
                lefthead.sprite = imgdic[(HeroType)l.Heros[0].Type + ""];
                righthead.sprite = imgdic[(HeroType)r.Heros[0].Type + ""];
                head1group.SetActive(true);
            }
            else
            {
                // left3 and right3 need at least as many images as their team has heroes.
                for (int i = 0; i < l.Heros.Count; i++)
                    left3[i].sprite = imgdic[(HeroType)l.Heros[i].Type + ""];
                for (int i = 0; i < r.Heros.Count; i++)
                    right3[i].sprite = imgdic[(HeroType)r.Heros[i].Type + ""];
                head3group.SetActive(true);
            }
        }

    }
    IEnumerator LoadScene()
    {
        async = SceneManager.LoadSceneAsync("Fight");

        if (!allowSceneActivation)
        {
            async.allowSceneActivation = false;
        }
        else
        {
            async.allowSceneActivation = true;
        }
        yield return async;
    }
    private void Update()
    {
        if (async == null)
            return;
        loadingTime += Time.deltaTime;
        // Unity reports at most 0.9 while activation is held, so this stays below 100; for example
        // 0.456 becomes 45.
        if (async.progress < 0.9f)
        {
            progress = (int)(async.progress * 100);
        }
        else
        {
            progress = 100f;
            if (Static.Match.GameState == MatchState.Loading)
            {
                // LedSended keeps the load-end message to a single send per component.
                if (!LedSended)
                {
                    LedSended = true;
                    StartCoroutine(Loadend());
                }
            }
            else
            {
                async.allowSceneActivation = true;
            }
        }
        // LedTriggle makes this block run only once; it does not wait for progress, and Unity
        // activates the scene once loading finishes.
        if (!LedTriggle)
           if (LED || ((XTime.Now - Static.Battle.GameStart).TotalSeconds >= 15))
            {
                LedTriggle = true;
                // TempAI defaults to 1, so Net_out.Test(1) runs only when the preference is stored
                // as 0.
                if (PlayerPrefs.GetInt("TempAI", 1) == 0)
                {
                    Net_out.Test(1);
                }
                Static.Match.GameState = (Static.Match.IsSingleTest) ? MatchState.SingleTesting : MatchState.Gaming;
                Setasync();
            }
    }
    public float GetAsyncProgress()
    {
        return async.progress;
    }
    public static void Setasync()
    {
        Debug.Log("游戏开始");
        async.allowSceneActivation = true;
        GameStart = DateTime.Now;
    }
    IEnumerator Loadend()
    {
        // After one second, packs the room id and player UID into Nums and sends it to the battle
        // server as LoadEnd.
        yield return new WaitForSeconds(1f);
        var nums = new Nums() { Int = Static.Battle.RoomID, Lon = Static.Player.UID };
        var bs = ProtobufHelper.Instance.Serialize(nums);
        Client.SendCorder_B(Static.Server.Battle, Corder.LoadEnd, bs);
    }
}
