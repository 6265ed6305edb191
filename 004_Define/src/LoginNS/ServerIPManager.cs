/*
 * Holds the login settings panel: the server choice plus debug toggles for FPS, ping, single test
 * and logging, each stored in PlayerPrefs as an int. Start restores the stored state onto the
 * toggles and into the static flags read by DatapanelManager, Static.Match and the Unity logger.
 * The *_Change handlers write toggle changes back to PlayerPrefs and to those same flags. The
 * server choice is an index into sets, with -1 meaning the custom entry. ServerInfo keeps the
 * named server addresses, resolved once through DNS.
 */
using System.Collections.Generic;
using UnityEngine;  
using UnityEngine.UI;
using System.Net;

namespace LoginNS
{
    public class ServerIPManager : MonoBehaviour
    {
        public ToggleGroup Group;
        public GameObject Panel;
        public GameObject OpenBtn;
        public GameObject cus;
        public List<GameObject> sets;
        public Toggle FPS, Ping, SingleTest, Log;
        // Use this for initialization
        void Start()
        {
            if (!PlayerPrefs.HasKey("IPIndex"))
                PlayerPrefs.SetInt("IPIndex", 1);
            // Clearing the group first leaves only the stored choice selected.
            Group.SetAllTogglesOff();

            // c must be -1 or a valid index into sets, otherwise the lookup below throws.
            int c = PlayerPrefs.GetInt("IPIndex");
            if (c == -1)
                cus.GetComponent<Toggle>().isOn = true;
            else
                sets[c].GetComponent<Toggle>().isOn = true;


            InitFPS_Ping();
            InitSingleTest();
            InitLog();
        }

        public void InitFPS_Ping()
        {
            // Missing keys default to 0, so each option starts off; only a stored 1 turns it on.
            if (!PlayerPrefs.HasKey("FPS"))
                PlayerPrefs.SetInt("FPS", 0);

            if (!PlayerPrefs.HasKey("Ping"))
                PlayerPrefs.SetInt("Ping", 0);
            DatapanelManager.isFps = PlayerPrefs.GetInt("FPS") == 1;
            DatapanelManager.isPing = PlayerPrefs.GetInt("Ping") == 1;
            FPS.isOn = DatapanelManager.isFps;
            Ping.isOn = DatapanelManager.isPing;
        }

        public void InitSingleTest()
        {
            if (!PlayerPrefs.HasKey("SingleTest"))
                PlayerPrefs.SetInt("SingleTest", 0);
            Static.Match.IsSingleTest = PlayerPrefs.GetInt("SingleTest") == 1;
            SingleTest.isOn = Static.Match.IsSingleTest;
        }
        public void InitLog()
        {
            if (!PlayerPrefs.HasKey("Log"))
                PlayerPrefs.SetInt("Log", 0);
            UnityEngine.Debug.unityLogger.logEnabled = PlayerPrefs.GetInt("Log") == 1;
            Log.isOn = UnityEngine.Debug.unityLogger.logEnabled;
        }

        public void SetLocal()
        {
            Group.gameObject.SetActive(true);
            SingleTest.gameObject.SetActive(true);
            Log.gameObject.SetActive(true);
        }
        /// <summary>
        /// Forces server index 0 and hides the choice and test toggles. The SingleTest and Log
        /// prefs are stored as 0 so the next Start loads them off, while the live flags take the
        /// toggles' current state.
        /// </summary>
        public void SetOutTest()
        {
            Choose(0);
            Group.gameObject.SetActive(false);

            PlayerPrefs.SetInt("SingleTest", 0);
            Static.Match.IsSingleTest = SingleTest.isOn;
            SingleTest.gameObject.SetActive(false);

            PlayerPrefs.SetInt("Log", 0);
            UnityEngine.Debug.unityLogger.logEnabled = Log.isOn;
            Log.gameObject.SetActive(false);

        }
        /// <summary>
        /// Hides the same controls as SetOutTest but changes no prefs or flags; WaitForServer calls
        /// it before each server probe.
        /// </summary>
        public void SetOutTest_()
        {
            Group.gameObject.SetActive(false);

            SingleTest.gameObject.SetActive(false);
            Log.gameObject.SetActive(false);
        }

        // Update is called once per frame
        void Update()
        {

        }
        public void Choose(int x)
        {
            PlayerPrefs.SetInt("IPIndex", x);
        }
        public void Custom()
        {
            // -1 is the value Start reads as the custom server.
            PlayerPrefs.SetInt("IPIndex", -1);
        }

        public void ClosePanel()
        {
            OpenBtn.SetActive(true);
            Panel.SetActive(false);
        }
        public void OpenPanel()
        {
            OpenBtn.SetActive(false);
            Panel.SetActive(true);
        }

        public void FPS_Change()
        {
            PlayerPrefs.SetInt("FPS", FPS.isOn ? 1 : 0);
            DatapanelManager.isFps = FPS.isOn;
        }
        public void Ping_Change()
        {
            PlayerPrefs.SetInt("Ping", Ping.isOn ? 1 : 0);
            DatapanelManager.isPing = Ping.isOn;
        }
        public void SingleTest_Change()
        {
            PlayerPrefs.SetInt("SingleTest", SingleTest.isOn ? 1 : 0);
            Static.Match.IsSingleTest = SingleTest.isOn;
        }
        public void Log_Change()
        {
            PlayerPrefs.SetInt("Log", Log.isOn ? 1 : 0);
            UnityEngine.Debug.unityLogger.logEnabled = Log.isOn;
        }

        public void Initpanel()
        {

        }
    }
    public class ServerInfo
    {
        public string Ip;
        public string Name;
        public ServerInfo(string ip, string name)
        {
            Ip = ip;
            Name = name;
        }
        /// <summary>
        /// Parsed on each access; throws if Ip is not a valid address.
        /// </summary>
        public IPAddress IP { get { return IPAddress.Parse(Ip); } }
        /// <summary>
        /// Resolved once when the type is first used. A PlayerPrefs entry overrides each default
        /// host name, the first address returned is kept, and a failed lookup throws from the
        /// static initializer.
        /// </summary>
        public static List<ServerInfo> Set = new List<ServerInfo>() {
            new ServerInfo (Dns.GetHostAddresses(PlayerPrefs.GetString("ServerInfo.华南1", "pvp-south1.example"))[0].ToString(),"华南1"),
        new ServerInfo (Dns.GetHostAddresses(PlayerPrefs.GetString("ServerInfo.华北1", "pvp-north1.example"))[0].ToString(),"华北1"),
        new ServerInfo (Dns.GetHostAddresses(PlayerPrefs.GetString("ServerInfo.华东1", "pvp-east1.example"))[0].ToString(),"华东1"),
        };
        public static ServerInfo Custom = new ServerInfo(PlayerPrefs.GetString("ServerInfo.Custom", "172.26.72.16"), "自定义");
    }
}
