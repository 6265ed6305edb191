/*
 * Runs the start screen: it finds the child panels for the user agreement, server list,
 * register/login and main login, and decides which one to show. Awake points the canvas at the
 * main camera and sets up a Lua table; InitStart must run before any Show method, because it fills
 * the panel fields, hides each panel and initializes it. JudgeState reads PlayerPrefs to show the
 * agreement, show the main panel, or log in again with the last saved account. Each Show method
 * turns on a child and hands it this panel so it can call back. AllAccount holds saved login
 * records and caps them at 20 entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class StartPanel : MonoBehaviour
{
    /// <summary>
    /// Filled lazily by Instance() or directly by InitStart.
    /// </summary>
    private static StartPanel _Instance;
    public UserAgreement Agreement;
    public ServerPanel Server;
    public RegisiterPanel Register;
    public MainLogin Main;
    public bool IfRegistered;
    public bool IfNamed;
    private GameObject Cover;
    public LoginNS.AccountData Accountdata_;
    private StartPanel()
    {
        
    }
    /// <summary>
    /// Searches the scene only while no instance is cached, so repeated calls after the first
    /// lookup cost nothing.
    /// </summary>
    public static StartPanel Instance()
    {
        if (null == _Instance)
        {
            _Instance = FindObjectOfType<StartPanel>();
        }
        return _Instance;
    }

    void Awake()
    {
        // The canvas renders in camera space through Camera.main; InitStart sets the camera again
        // in case the main camera has changed since Awake.
        GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
        GetComponent<Canvas>().worldCamera = Camera.main;
        LuaManager.Instance.InitLuaTable(GetType().Name);
    }

    /// <summary>
    /// Adds the SoundManager before playing the logo sound through SoundManager.instance.
    /// </summary>
    public void InitStart()
    {
        ReYunGame.Instance.Game_SetEvent("进入游戏");
        UmengSdk.Instance().Event("EnterGame");
        GetComponent<Canvas>().worldCamera = Camera.main;
        gameObject.AddComponent<SoundManager>();
        SoundManager.instance.Play("logoEnter");
        Agreement = transform.GetComponentInChildren<UserAgreement>();
        Agreement.gameObject.SetActive(false);
        Agreement.InitAgreement();
        Server = transform.GetComponentInChildren<ServerPanel>();
        Server.gameObject.SetActive(false);
        Server.InitServer();
        Register = transform.GetComponentInChildren<RegisiterPanel>();
        Register.gameObject.SetActive(false);
        Register.InitPanel();
        Main = transform.GetComponentInChildren<MainLogin>();
        Main.gameObject.SetActive(false);
        Main.InitMain();
        // Gives the main login panel a reference back to this panel so it can call the Show
        // methods.
        Main.panel = this;
        Cover = transform.Find("Cover").gameObject;
        _Instance = this;
    }
    
    //更新AccountData
    public void InitAccountData()
    {
        Debug.Log("InitAccountData");
        // When no "AccountData" key is saved, the JSON of an empty AccountData is parsed, so
        // Accountdata_ is set even on first launch.
        string jsonstring = PlayerPrefs.GetString("AccountData", Json.GetJson(new LoginNS.AccountData()));
        Accountdata_ = Json.Get<LoginNS.AccountData>(jsonstring);
        foreach (string servername in Accountdata_.ServerDic.Keys)
        {
            LoginNS.LoginServer logintmp = Accountdata_.ServerDic[servername];
            foreach (string account in logintmp.AccountDic.Keys)
            {
                Debug.Log(account + "  " + logintmp.AccountDic[account]);
            }
        }
    }
    public void JudgeState()
    {
        if (PlayerPrefs.GetString("datacollect") != null)
        {
            Debug.LogError("datacollect!!!"+PlayerPrefs.GetString("datacollect"));
            // Only the exact string "agreed" skips the agreement; any other stored value shows it.
            if (PlayerPrefs.GetString("datacollect") == "agreed")
            {
                // PlayerPrefs returns an empty string for an absent key, so an empty value means
                // no account list yet: an empty one is saved and the main panel opens as
                // unregistered.
                if (PlayerPrefs.GetString("AllAccount") == String.Empty)
                {
                    Debug.Log("AllAccount == null");
                    AllAccount allaccount = new AllAccount();
                    PlayerPrefs.SetString("AllAccount", Json.GetJson(allaccount));
                    Json.Log(Json.GetJson(PlayerPrefs.GetString("AllAccount")));
                    IfRegistered = false;
                    ShowMain();
                } else 
                {
                    Json.Log(PlayerPrefs.GetString("AllAccount"));
                    AllAccount allaccount = Json.Get<AllAccount>(PlayerPrefs.GetString("AllAccount"));
                    string RecentAccountStr = PlayerPrefs.GetString("LastLogin");
                    // Without a last-login record there is nothing to log in with again, so the
                    // main panel is shown instead.
                    if (RecentAccountStr == null || RecentAccountStr.Trim() == String.Empty)
                    {
                        Debug.LogError("Login Account is null ");
                        ShowMain();
                        return ;
                    }
                    Debug.LogError(RecentAccountStr.Split('#')[0]);//Account#Password#ServerName, as UIManagerCore writes it.
                    // The record needs at least two '#' separators; with fewer, index [1] or [2]
                    // throws.
                    LoginNS.Http.Login(RecentAccountStr.Split('#')[0], RecentAccountStr.Split('#')[1],
                        RecentAccountStr.Split('#')[2], true, true);
                }
            }
            else
            {
                Debug.Log(PlayerPrefs.GetString("datacollect") + "datacollect");
                ShowAgreement();
            }
        }
    }

    // ====== 展示函数 ===========
    public void ShowMain()
    {
        // The panel is activated before Showup so its own scripts are active when Showup runs.
        Main.gameObject.SetActive(true);
        Debug.LogError("ShowMain");
        Main.Showup();
    }

    public void ShowServer()
    {
        Server.gameObject.SetActive(true);
        // The back-reference is set on every show, right before ShowUp runs.
        Server.panel = this;
        Server.ShowUp();
    }

    public void ShowRegister()
    {
        Register.gameObject.SetActive(true);
        Register.panel = this;
        // Register, login, name and visitor all use the Register panel; only the mode string
        // passed to ShowGround differs.
        Register.ShowGround("register");
    }

    public void ShowLogin()
    {
        Register.gameObject.SetActive(true);
        Register.panel = this;
        Register.ShowGround("login");
    }

    public void ShowName()
    {
        string typestr = "name";
        Register.gameObject.SetActive(true);
        Register.panel = this;
        Register.ShowGround(typestr);
    }

    public void ShowVisitor()
    {
        string typestr = "visitor";
        Debug.LogError(Register);
        Register.gameObject.SetActive(true);
        Register.panel = this;
        Register.ShowGround(typestr);
    }

    public void ShowAgreement()
    {
        Agreement.gameObject.SetActive(true);
        Agreement.panel = this;
        Agreement.Showup();
    }

    public void ShowCover()
    {
        // The cover and wait panel hide themselves after 3 s unless HideCover is called sooner.
        WaitPanel.Show();
        Cover.gameObject.SetActive(true);
        Invoke("HideCover", 3);
    }

    public void HideCover()
    {
        WaitPanel.Hide();
        Cover.gameObject.SetActive(false);
        // Cancelling the pending call matters: if ShowCover runs at 0 s and HideCover at 1 s, a
        // second ShowCover at 2 s would otherwise be hidden early by the first timer at 3 s.
        if (IsInvoking("HideCover"))
        {
            CancelInvoke("HideCover");
        }
    }
    // ========================
    /// <summary>
    /// 所有账号
    /// </summary>
    public class AllAccount
    {
        /// <summary>
        /// username+password+servername
        /// </summary>
        public Dictionary<string , string> data = new Dictionary<string , string>();

        /// <summary>
        /// Keeps at most 20 entries by dropping the first key in enumeration order before adding
        /// the new one.
        /// </summary>
        public void AddItem(string key, string value)
        {
            // With 20 entries, adding one removes the first, copies the other 19 into a new
            // dictionary and back, then adds the new entry, which makes 20 again.
            if(data.Count>=20)
            {
                Dictionary<string, string> temp = new Dictionary<string, string>();
                //移除第一个Key
                data.Remove(data.First().Key);
                foreach (var item in data)
                {
                    temp.Add(item.Key, item.Value);

                }
                data.Clear();
                foreach (var item in temp)
                {
                    data.Add(item.Key, item.Value);

                }
            }

            // Dictionary.Add throws if the key already exists, so a record that is already stored
            // must be removed before it is added again.
            data.Add(key, value);
        }

        public void RemoveItem(string key)
        {
            // Removing a key that is not present does nothing.
            data.Remove(key);
        }
    }



}
