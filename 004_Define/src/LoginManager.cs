/*
 * Drives the login screen. Start records the version shown in VersionInfo, caps the frame rate,
 * initializes the game and socket, and asks WaitForServer to probe the server. Update first runs a
 * logo hold timer, then fades BlackPanel in and hides the logo. After that it lets a pending scene
 * load activate. GameStart loads the next scene with activation held back, so the switch happens
 * only once Update sees the load nearly done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using LoginNS;
public class LoginManager : MonoBehaviour
{
    public static LoginManager Instance;
    public enum CloudIP
    {
        Custum,
        CN_S,
        CN_N
    }

    public GameObject Logo;
    public UnityEngine.UI.Image BlackPanel;
    [HideInInspector]
    public float LogoTime= 2;
    [HideInInspector]
    public float logodisapear = 1;
    public float LogoTimeLimit = 2;
    public float logodisapearlimit = 1;
    public static bool isLogoEnding = false;

    public GameObject startbtn;
    public CloudIP LoginServer;
    public List<string> Iplist = new List<string>();
    private void Start()
    {
        // Must come before WFS.Retry below, which sends this version, minus its first two
        // characters, to the server.
        Static.Config.Version = VersionInfo.text;
        Application.targetFrameRate = 60;
        if (!PlayerPrefs.HasKey("IPIndex"))
            PlayerPrefs.SetInt("IPIndex", 0);
        int c = PlayerPrefs.GetInt("IPIndex");
        Instance = this;
        LogoTime = LogoTimeLimit;
        logodisapear = logodisapearlimit;
        // A failure in either init is only logged, so the server probe below still runs.
        try
        {
            Static.Game.Init();
            Client.InitSocket();
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
        WFS.Retry();
        Static.Config.Abletolostnet = false;
    }
    public bool gamestart = false;
    public float StartTimeLimit=1;
    public float StartTime = 1;

    public bool ServerReady;
    public GameObject AP;

    public bool ReadySetted = false;
    private void Update()
    {
        if (LogoTime > 0)
        {
            LogoTime -= Time.deltaTime;
        }
        else if (logodisapear > 0)
        {
            logodisapear -= Time.deltaTime;
            // Alpha rises from 0 to 1 as the fade timer runs down; with a limit of 1 and 0.25 s
            // elapsed, logodisapear is 0.75 and alpha is (1-0.75)/1 = 0.25.
            BlackPanel.color = new UnityEngine.Color(1, 1, 1,(logodisapearlimit-logodisapear)/logodisapearlimit);
            if (logodisapear <= 0)
            {
                isLogoEnding = true;
                Logo.SetActive(false);

            }
        }
        if (gamestart)
        {
            StartTime -= Time.deltaTime;
        }
        // Unity holds progress at 0.9 while activation is disallowed, so reaching 0.9 means the
        // load is ready.
        if (async != null && async.progress >= 0.9f)
        {
            async.allowSceneActivation = true;
        }
    }
    /// <summary>
    /// Skips the hold and leaves a 0.1 s fade, so with a limit of 1 the fade starts near alpha 0.9
    /// and the logo hides about a tenth of a second later.
    /// </summary>
    public void ForceLogoEnd()
    {
        LogoTime = 0;
        logodisapear = 0.1f;
    }
    public GameObject RenamePanel;
    public GameObject ActiveAccountPanel;

    public Text VersionInfo;
    public WaitForServer WFS;

    //点击登陆游戏
    public AudioClip clip;
    public void GameStart()
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
        startbtn.SetActive(false);
        StartCoroutine(LoadScene());
    }
    public static AsyncOperation async;
    private IEnumerator LoadScene()
    {
        async = SceneManager.LoadSceneAsync("New Scene");
        async.allowSceneActivation = false;
        yield return async;
    }
    private void OnApplicationQuit()
    {
        Static.Game.Quit();
    }

}
