/*
 * Starts the login flow and stores saved accounts. Once Static.Eternal reports init, Init picks
 * the login host, requests the data server list, and loads AccountData from PlayerPrefs. It also
 * makes sure the current host has an entry, wires the Logout button to reopen the panel, and opens
 * fast login when no account is saved. LoginServer is a view into AccountData.ServerDic keyed by
 * the current host string. Each frame, Update writes saves flagged by AddAccount and keeps the
 * panel's visibility in step with PanelActive.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;
using static LoginNS.AccountPanel;

namespace LoginNS
{
    public class AccountData
    {                    
        /// <summary>
        /// The JSON names S, D and A are the keys inside the stored PlayerPrefs data; renaming them
        /// would stop saved accounts from loading.
        /// </summary>
        [JsonProperty("S")] public Dictionary<string, LoginServer> ServerDic= new Dictionary<string, LoginServer>();
    }
    public class LoginServer
    {
        [JsonProperty("D")] public string Default;
        /// <summary>
        /// Requires Default to be a saved account name.
        /// </summary>
        [JsonIgnore] public string DefaultPassword { get { return AccountDic[Default]; } }
        [JsonProperty("A")] public Dictionary<string, string> AccountDic = new Dictionary<string, string>();
    }

    public class MainLogin : MonoBehaviour
    {
        

        [HideInInspector] public static AccountData AccountData;
        /// <summary>
        /// Keyed by Static.Server.Login's string, so it throws until Init has added an entry for
        /// the current host.
        /// </summary>
        [HideInInspector] public static LoginServer LoginServer
        {
            get { return AccountData.ServerDic[Static.Server.Login.ToString()]; }
            set { AccountData.ServerDic[Static.Server.Login.ToString()]= value; }
        }
        [HideInInspector] public static MainLogin Instance;
        [HideInInspector] public static AccountPanel AccountPanel;
        [HideInInspector] public static DataServersManager DataServersManager;

        public Text Text;

        public static string TempAccount;
        public static string TempPassword;

        public static bool SaveAccountData;

        public static bool PanelActive;

        public string TempLoginServer;

        public string MainLoginHostName;

        [HideInInspector] private bool Inited = false;
        private void Start()
        {
            // Polls once per frame until Static.Eternal reports init, then runs Init.
            StartCoroutine(WaitForEternalInit());
        }
        public IEnumerator WaitForEternalInit()
        {
            while (!Static.Eternal.Inited)
            {
                yield return null;
            }
            Init();
        }
        public void Init()
        {
            if (!Inited)
            {
                Inited = true;

                // The test host is used only in a test environment with TempLoginServer set;
                // otherwise MainLoginHostName is used.
                if (Static.Config.TestEnvironment && TempLoginServer != null)
                {
                    Static.Server.Login = TempLoginServer;
                }
                else
                {
                    Static.Server.Login = MainLoginHostName;
                }
                // The data-server chooser waits for this list (Static.Login.InitEnd).
                Http.GetServerList(HttpBean.REQUESTSERVERTYPE.DATASERVER);
                // When nothing is stored, the fallback is a serialized empty AccountData, so the
                // first run starts with no servers.
                string cdata = PlayerPrefs.GetString("AccountData", Json.GetJson(new AccountData()));
                AccountData = Json.Get<AccountData>(cdata);
                string server = Static.Server.Login;
                try
                {
                    // A host seen for the first time gets an empty entry, which is saved at once.
                    if (!AccountData.ServerDic.ContainsKey(server))
                    {
                        AccountData.ServerDic.Add(server, new LoginServer());
                        PlayerPrefs.SetString("AccountData", Json.GetJson(AccountData));
                    }
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                }

                // Found by path through the parent's MainPanel and kept static so that
                // AccountPanel and SetPanelActive can toggle it.
                AccountPanel.Btn = transform.parent.Find("MainPanel").Find("Logout").GetComponent<Button>();
                AccountPanel.Btn.onClick.AddListener(() =>
                {
                    OpenAccountPanel(LoginNS.AccountPanel.LoginState.FastLogin);
                });
                // With nothing saved for this host, the panel opens in fast login, where the
                // bottom button stays hidden.
                if (LoginServer.AccountDic.Count == 0)
                {
                    // didnt anything var and pops up login window of fast login
                    OpenAccountPanel(LoginNS.AccountPanel.LoginState.FastLogin);
                    Debug.Log("Open register panel");
                }
                else
                {
                    string login = null;
                    string pass = null;
                    // Prefers the default account if it is still saved; otherwise takes the first
                    // key the dictionary enumerates.
                    if (LoginServer.Default != null && LoginServer.AccountDic.ContainsKey(LoginServer.Default))
                    {
                        login = LoginServer.Default;
                    }
                    else
                    {
                        foreach (string item in LoginServer.AccountDic.Keys)
                        {
                            login = item;
                            break;
                        }
                    }
                    pass = LoginServer.AccountDic[login];
                }
            }
        }
        /// <summary>
        /// Each frame writes any pending save, keeps the panel in step with PanelActive, and shows
        /// Text only for the SCN language.
        /// </summary>
        private void Update()
        {
            SaveAccount();
            SetPanelActive();
            Text.gameObject.SetActive(Language.Current == ENUM_LANGUAGE.SCN);
        }

        /// <summary>
        /// PanelActive is set first so that the next SetPanelActive does not hide the panel. The
        /// prefab is loaded from Resources, sized to this object and initialised only on first use,
        /// then kept in the static AccountPanel.
        /// </summary>
        public void OpenAccountPanel(AccountPanel.LoginState state)
        {
            PanelActive = true;
            if (AccountPanel == null)
            {
                AccountPanel = Instantiate(Resources.Load("LoginPanel/AccountPanel") as GameObject, transform).GetComponent<AccountPanel>();
                RectTransform rt = AccountPanel.GetComponent<RectTransform>();
                rt.anchoredPosition = Vector2.zero;
                rt.sizeDelta = GetComponent<RectTransform>().sizeDelta;
                AccountPanel.Init();
            }
            AccountPanel.gameObject.SetActive(true);
            LoginNS.AccountPanel.Btn.gameObject.SetActive(false);
            AccountPanel.Swithto(state);
        }

        /// <summary>
        /// Replaces the host's entry with an empty one and saves at once; an unknown host is left
        /// alone.
        /// </summary>
        public static void ClearData(string server)
        {
            if (AccountData.ServerDic.ContainsKey(server))
            {
                AccountData.ServerDic[server] = new LoginServer();
                PlayerPrefs.SetString("AccountData", Json.GetJson(AccountData));
            }
        }

        public static void RegisterSuccess()
        {
        }

        /// <summary>
        /// Adds the account or overwrites its password, makes it the default, and flags a save that
        /// the next Update writes.
        /// </summary>
        public static void AddAccount(string a, string p)
        {
            if (!LoginServer.AccountDic.ContainsKey(a))
            {
                LoginServer.AccountDic.Add(a, p);
            }
            else
            {
                LoginServer.AccountDic[a] = p;
            }
            LoginServer.Default = a;
            SaveAccountData = true;
        }

        /// <summary>
        /// Uses the values that AccountPanel's submit handlers stored in TempAccount and
        /// TempPassword.
        /// </summary>
        public static void AddAccount()
        {
            AddAccount(TempAccount, TempPassword);
        }

        public void SaveAccount()
        {
            if (SaveAccountData)
            {
                SaveAccountData = false;
                PlayerPrefs.SetString("AccountData", Json.GetJson(AccountData));
            }
        }

        /// <summary>
        /// While the panel is wanted, Static.Login.PlayerDataGet is held false every frame.
        /// Visibility changes only when it differs from PanelActive, and the Logout button then
        /// takes the opposite state.
        /// </summary>
        public void SetPanelActive()
        {
            if (PanelActive)
            {
                Static.Login.PlayerDataGet = false;
            }
            if (AccountPanel != null && PanelActive != AccountPanel.gameObject.activeInHierarchy)
            {
                AccountPanel.gameObject.SetActive(PanelActive);
                LoginNS.AccountPanel.Btn.gameObject.SetActive(!PanelActive);
            }
        }
    }
}
