/*
 * Shows the chosen data server on a button and opens a DataServersPanel of choices when the button
 * is pressed. Init runs once: it registers this object on MainLogin, builds a state-to-sprite map
 * from the sprite names and wires up the button. The panel is created from a loaded prefab on the
 * first open and reused after that. Each frame the code retries Init once login init has ended,
 * reopens the panel while PanelActive is set, copies Static.Server.LastLoginServer into the label,
 * and moves the children when the language layout value changes. Choose, called from a panel
 * entry, writes the pick to both the label and LastLoginServer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace LoginNS
{
    public class DataServersManager : MonoBehaviour
    {
        [HideInInspector]
        private bool Inited = false;
        [HideInInspector]
        public Button Currentbtn;
        [HideInInspector]
        public Text CurrentText;
        [HideInInspector]
        public Image CurrentImage;
        [HideInInspector]
        public DataServersPanel DSPanel;
        public List<Sprite> sprites;
        /// <summary>
        /// Static, so every instance shares this map. The keys come from Override.ToEnum on each
        /// sprite's name, and two sprites that give the same key make Dictionary.Add throw.
        /// </summary>
        public static Dictionary<HttpBean.ServerState, Sprite> ImgDic;
        public int UIInt;
        public bool PanelActive = false;

        void Start()
        {
            Init();
        }

        public void Init()
        {
            if (!Inited)
            {
                Inited = true;
                MainLogin.DataServersManager = this;
                ImgDic = new Dictionary<HttpBean.ServerState, Sprite>();
                for(int i = 0; i < sprites.Count; i++)
                {
                    ImgDic.Add(Override.ToEnum<HttpBean.ServerState>(sprites[i].name), sprites[i]);
                }
                Currentbtn = GetComponentInChildren<Button>();
                CurrentText = Currentbtn.GetComponentInChildren<Text>();
                CurrentImage = Currentbtn.transform.Find("State").GetComponent<Image>();
                CurrentText.text = Language.GetText("UI_ChooseServer");
                Currentbtn.onClick.AddListener(() =>
                {
                    OpenPanel();
                });
            }
        }

        public void OpenPanel()
        {
            if (DSPanel == null)
            {
                // Loads the prefabs on the first call only; later calls return at once.
                Prefab.Init();
                DSPanel = Instantiate(Prefab.DataServersPanel, transform).GetComponent<DataServersPanel>();
                DSPanel.DataServersManager = this;
                // Copies this manager's size and anchored position so the panel covers the same
                // rect.
                DSPanel.GetComponent<RectTransform>().sizeDelta = GetComponent<RectTransform>().sizeDelta;
                DSPanel.GetComponent<RectTransform>().anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
                DSPanel.Init();
            }
            DSPanel.UpdatePos();
            DSPanel.gameObject.SetActive(true);
        }

        void Update()
        {
            if (Static.Login.InitEnd)
            {
                Init();
            }
            SetPanelActive();
            if (!string.IsNullOrEmpty(Static.Server.LastLoginServer) && (CurrentText.text != Static.Server.LastLoginServer))
            {
                CurrentText.text = Static.Server.LastLoginServer;
            }
            if(UIInt != Language.UIInt)
            {
                UpdateUI();
            }
        }

        public void UpdateUI()
        {
            UIInt = (int)Language.UIInt;
            // The offsets scale with Language.UIInt. For a value of 1, the text sits at x=-30 and
            // the state image at x=200.
            CurrentText.GetComponent<RectTransform>().localPosition = new Vector3(-30 * Language.UIInt, 0);
            CurrentImage.GetComponent<RectTransform>().localPosition = new Vector3(200 * Language.UIInt, 0);
        }

        public void Choose(SingleDataServer dataserver)
        {
            CurrentText.text = dataserver.dataServer.Name;
            Static.Server.LastLoginServer = dataserver.dataServer.Name;
        }

        private void SetPanelActive()
        {
            if (Static.Login.InitEnd && PanelActive && (DSPanel == null || DSPanel.gameObject.activeInHierarchy))
            {
                OpenPanel();
            }
        }
    }
}
