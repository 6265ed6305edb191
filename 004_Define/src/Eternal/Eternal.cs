/*
 * A root object kept across scene loads that runs startup in a fixed order. It stores the device
 * id, registers itself as Static.Eternal.Instance and finds its Canvas. It then initialises
 * config, builds the log panel, marks itself inited, enables ping display, initialises the game
 * and opens the client socket. The Canvas lookup must come before CreateLogPanel and OpenSetting,
 * which parent panels under it. The settings panel is built lazily on first open and afterwards
 * only toggled, and quitting the application calls Static.Game.Quit.
 */
using UnityEngine;
using UnityEngine.UI;
using Setting;

namespace Eternal
{
    public class Eternal : MonoBehaviour
    {
        [HideInInspector]
        public MainSetting MainSetting;
        [HideInInspector]
        public Canvas UI;
        [HideInInspector]
        public LogPanel LogPanel;
        public void Start()
        {
            Static.Config.deviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
            DontDestroyOnLoad(this);
            Static.Eternal.Instance = this;
            UI = GetComponentInChildren<Canvas>();
            Static.Config.Init();
            CreateLogPanel();
            Static.Eternal.Inited = true;
            // The flag only affects DatapanelManagers whose Start runs after this point, because
            // they read it there.
            DatapanelManager.isPing = true;
            Static.Game.Init();
            Client.InitSocket();
        }

        public void OpenSetting()
        {
            // Built once under the canvas after Prefab.Init. Zero offsets put its edges on its
            // anchors, so it fills the canvas when the anchors stretch.
            if (MainSetting == null)
            {
                Prefab.Init();
                MainSetting = Instantiate(Prefab.MainSetting, UI.transform).GetComponent<MainSetting>();
                var rect = MainSetting.GetComponent<RectTransform>();
                rect.offsetMax = Vector2.zero;
                rect.offsetMin = Vector2.zero;
            }
            MainSetting.gameObject.SetActive(true);
        }

        /// <summary>
        /// Requires OpenSetting to have run first; before that MainSetting is null.
        /// </summary>
        public void CloseSetting()
        {
            MainSetting.gameObject.SetActive(false);
        }

        public void CreateLogPanel()
        {
            // Built only when on-screen logging is on and no panel exists yet, so repeated calls
            // don't stack panels.
            if (Debug.LogInScreen && LogPanel == null)
            {
                LogPanel = Instantiate(Resources.Load("SettingPanel/LogPanel") as GameObject, UI.transform).GetComponent<LogPanel>();
                var rect = LogPanel.GetComponent<RectTransform>();
                rect.offsetMax = Vector2.zero;
                rect.offsetMin = Vector2.zero;
            }
        }
        private void OnApplicationQuit()
        {
            Static.Game.Quit();
        }
    }
}
