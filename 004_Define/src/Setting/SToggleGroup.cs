/*
 * A setting that cycles through a fixed list of options, saving the chosen option's Index in
 * PlayerPrefs. Init maps each saved Index to its list position, restores the saved choice or falls
 * back to the first option, and may add an outer label. Previous and Next step through the list
 * with wrap-around, update the label, save the choice and run the commit. UpdateText re-localizes
 * and mirrors the layout as SToggle does.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
namespace Setting
{
    public class SToggleGroup : SComponent
    {
        //Parent
        [HideInInspector]
        public SPage Parent;

        //Now Status
        [HideInInspector]
        Text InLabel;

        //Record Save
        [HideInInspector]
        public string PlayerPref;

        [HideInInspector]
        bool Inited;
        /// <summary>
        /// Position in ToggleList, not the saved Index value.
        /// </summary>
        [HideInInspector]
        int Current;
        /// <summary>
        /// Maps a saved Index to its position in ToggleList.
        /// </summary>
        [HideInInspector]
        public Dictionary<int, int> IndexDic;
        [HideInInspector]
        public List<SingleToggle> ToggleList;


        [HideInInspector]
        private RectTransform ToggleRect;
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
        public void Previous()
        {
            Current--;
            // Adding Count before taking the remainder keeps the result non-negative: with 3
            // options, 0 becomes -1 and then (-1 + 3) % 3 = 2.
            Current = (Current + ToggleList.Count) % ToggleList.Count;
            InLabel.text = Language.GetText(ToggleList[Current].ItemName_Code);
            AfterChange();
        }
        public void Next()
        {
            Current++;
            // With 3 options, position 2 becomes 3 % 3 = 0.
            Current = Current % ToggleList.Count;
            InLabel.text = Language.GetText(ToggleList[Current].ItemName_Code);
            AfterChange();
        }
        void AfterChange()
        {
            // Saves the option's Index value rather than its list position, so the saved value
            // matches what the commit casts back.
            PlayerPrefs.SetInt(PlayerPref, ToggleList[Current].Index);
            Commit();
        }
        public void Init(int width = 0)
        {
            // Runs once, and only with a non-empty list and a commit; this is what lets
            // AfterChange call Commit without a null check.
            if (!Inited && ToggleList != null && ToggleList.Count > 0 && Commit != null)
            {
                Inited = true;
                InLabel = GetComponentInChildren<Text>();


                IndexDic = new Dictionary<int, int>();
                for (int i = 0; i < ToggleList.Count; i++)
                {
                    // Dictionary.Add throws if two options share the same Index.
                    IndexDic.Add(ToggleList[i].Index, i);
                }
                //Index
                int res = PlayerPrefs.GetInt(PlayerPref, ToggleList[0].Index);
                // A saved value that matches no option, such as one from a list that has since
                // changed, is replaced by the first option's Index and saved again.
                if (!IndexDic.ContainsKey(res))
                {
                    PlayerPrefs.SetInt(PlayerPref, ToggleList[0].Index);
                    res = ToggleList[0].Index;
                }
                Current = IndexDic[res];
                InLabel.text = Language.GetText(ToggleList[Current].ItemName_Code);

                // The outer label exists only when a code was passed to AddToggleGroup; the
                // language group passes none, so it has no outer label.
                if (ItemName_Code != null)
                {
                    Width = width;
                    OutLabel = transform.Find("OutLabel").gameObject.AddComponent<Text>();
                    OutLabel.fontSize = InLabel.fontSize;
                    ToggleRect = transform.Find("Background").GetComponent<RectTransform>();
                    OutRect = OutLabel.rectTransform;
                    // Sized and placed by the same arithmetic as SToggle: Width minus the
                    // background width, with positions negated for right-to-left languages.
                    OutRect.sizeDelta = new Vector2(Width - ToggleRect.rect.width, ToggleRect.rect.height);
                    OutLabel.font = InLabel.font;
                    OutLabel.color = Color.black;
                    OutLabel.alignment = Language.LefttoRight ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
                    ToggleRect.anchoredPosition = (Language.LefttoRight ? 1 : -1) * new Vector2(Width / 2 - ToggleRect.rect.width / 2, 0);
                    OutRect.anchoredPosition = (Language.LefttoRight ? 1 : -1) * new Vector2(-ToggleRect.rect.width / 2, 0);
                    OutLabel.text = Language.GetText(ItemName_Code);
                }
            }
        }

        public override void UpdateText()
        {
            InLabel.text = Language.GetText(ToggleList[Current].ItemName_Code);
            // Uses the same check as Init, so OutLabel and ToggleRect are set whenever this branch
            // runs after Init.
            if (ItemName_Code != null)
            {
                OutLabel.alignment = Language.LefttoRight ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
                ToggleRect.anchoredPosition = (Language.LefttoRight ? 1 : -1) * new Vector2(Width / 2 - ToggleRect.rect.width / 2, 0);
                OutRect.anchoredPosition = (Language.LefttoRight ? 1 : -1) * new Vector2(-ToggleRect.rect.width / 2, 0);
                OutLabel.text = Language.GetText(ItemName_Code);
            }
        }
    }
}
