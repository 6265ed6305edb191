/*
 * A single on/off setting that is saved in PlayerPrefs under the key PlayerPref. Init reads the
 * saved value, falling back to Default, and may add an outer label beside the toggle. Click saves
 * the toggle's new state and runs the commit delegate. UpdateText re-localizes both labels and
 * mirrors the layout for the current text direction.
 */
using UnityEngine;
using UnityEngine.UI;
namespace Setting
{
    public class SToggle : SComponent
    {

        //Parent
        [HideInInspector]
        public SPage Parent;

        //Record Save
        [HideInInspector]
        public string PlayerPref;

        //Now Status
        [HideInInspector]
        public bool Default;
        [HideInInspector]
        public bool Current;
        [HideInInspector]
        bool Inited;
        [HideInInspector]
        private Toggle Toggle;
        [HideInInspector]
        private Text InLabel;

        [HideInInspector]
        private RectTransform ToggleRect;
        /// <summary>
        /// Text code of the optional outer label; it stays null when Init gets no label.
        /// </summary>
        [HideInInspector]
        public string OutCode;
        [HideInInspector]
        public int Width;
        [HideInInspector]
        private Text OutLabel;
        [HideInInspector]
        private RectTransform OutRect;

        // Use this for initialization
        void Start()
        {

        }
        //輸入文字用
        public void Init(string label = null, int width = 0)
        {
            // Runs only once, and only after PlayerPref is set, so SPage.AddToggle assigns the key
            // before calling Init.
            if (!Inited && PlayerPref != null)
            {
                Inited = true;
                Toggle = GetComponent<Toggle>();
                InLabel = GetComponentInChildren<Text>();
                // A stored 1 means on; any other stored value means off. When the key is missing,
                // the default is stored as 1 or 0 first.
                this.Current = PlayerPrefs.GetInt(PlayerPref, Default ? 1 : 0) == 1;
                Toggle.isOn = Current;
                InLabel.text = Language.GetText(ItemName_Code);
                //若有輸入則新增Lable
                if (label != null)
                {
                    OutCode = label;
                    Width = width;
                    // Adds a Text component to an existing child named "OutLabel" rather than
                    // creating a new object.
                    OutLabel = transform.Find("OutLabel").gameObject.AddComponent<Text>();
                    OutLabel.fontSize = InLabel.fontSize;
                    ToggleRect = transform.Find("Background").GetComponent<RectTransform>();
                    OutRect = OutLabel.rectTransform;
                    // The outer label takes whatever width is left beside the toggle background;
                    // with Width 400 and a 100-wide background it is 300 wide.
                    OutRect.sizeDelta = new Vector2(Width - ToggleRect.rect.width, ToggleRect.rect.height);
                    OutLabel.font = InLabel.font;
                    OutLabel.color = Color.black;
                    OutLabel.alignment = Language.LefttoRight ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
                    // Continuing that example: the background centres at 400/2 - 50 = 150 and the
                    // label at -50. Right-to-left languages negate both positions, which gives
                    // -150 and 50.
                    ToggleRect.anchoredPosition = (Language.LefttoRight ? 1 : -1) * new Vector2(Width / 2 - ToggleRect.rect.width / 2, 0);
                    OutRect.anchoredPosition = (Language.LefttoRight ? 1 : -1) * new Vector2(-ToggleRect.rect.width / 2, 0);
                    OutLabel.text = Language.GetText(OutCode);
                }
            }
        }
        //代替Toggle Onvaluechange使用
        public void Click()
        {
            // Reads the toggle state, saves it under PlayerPref, and then runs the commit so it
            // can read the value it just saved.
            Current = Toggle.isOn;
            PlayerPrefs.SetInt(PlayerPref, Current ? 1 : 0);
            AfterChange();
        }

        private void AfterChange()
        {
            if (Commit != null)
            {
                Commit();
            }
        }
        public override void UpdateText()
        {
            // Assumes Init has run; InLabel is only found there.
            InLabel.text = Language.GetText(ItemName_Code);
            // Only toggles that were given an outer label have layout to mirror again.
            if (OutLabel != null)
            {
                OutLabel.alignment = Language.LefttoRight ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
                ToggleRect.anchoredPosition = (Language.LefttoRight ? 1 : -1) * new Vector2(Width / 2 - ToggleRect.rect.width / 2, 0);
                OutRect.anchoredPosition = (Language.LefttoRight ? 1 : -1) * new Vector2(-ToggleRect.rect.width / 2, 0);
                OutLabel.text = Language.GetText(OutCode);
            }
        }
    }
}
