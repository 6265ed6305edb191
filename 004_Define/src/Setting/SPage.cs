/*
 * Holds one settings page and stacks its items vertically inside a ScrollRect's Content. Init has
 * to run first to find the Viewport and Content. Each AddToggle or AddToggleGroup call places an
 * item below the ones before it and grows PosUsed by the item's height. EndAdd then sizes Content
 * to the total height and turns off vertical scrolling when everything fits. UpdateText re-lays
 * out the page's tab and forwards the text refresh to every item.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Setting
{
    public class SPage : MonoBehaviour
    {
        [HideInInspector] 
        public MainSetting Parent;

        //PageName
        [HideInInspector]
        public string PageName_Code;
        /// <summary>
        /// Set by MainSetting.CreateTag; it stays null when the page is the only one, because no
        /// tabs are made.
        /// </summary>
        [HideInInspector]
        public Text Tag;

        //Height Used
        [HideInInspector]
        int PosUsed;
        //Column Number
        [HideInInspector]
        int Column = 1;

        /// <summary>
        /// Found by Init as the first ScrollRect in the page's children.
        /// </summary>
        [HideInInspector]
        public ScrollRect ScrollRect;
        [HideInInspector]
        private RectTransform Viewport; //Size
        [HideInInspector]
        private RectTransform Content; //Size

        /// <summary>
        /// The page's tab slot index, used to place the tab again after a language change.
        /// </summary>
        [HideInInspector]
        public int Pos;// Translate
        [HideInInspector]
        List<SComponent> ItemList = new List<SComponent>();
        // Use this for initialization
        void Start()
        {

        }
        //初始化
        public void Init()
        {
            // Items start 50 units below the top of Content.
            PosUsed = 50;
            ScrollRect = GetComponentInChildren<ScrollRect>();
            Viewport = ScrollRect.transform.Find("Viewport").GetComponent<RectTransform>();
            Content = Viewport.Find("Content").GetComponent<RectTransform>();
        }
        public void EndAdd()
        {
            // Content height becomes the stacked total, for example 50 + 5 × 150 = 800 for a page
            // with five toggles.
            Content.sizeDelta = new Vector2(Content.sizeDelta.x, PosUsed);
            RectTransform rec = transform.GetComponent<RectTransform>();
            // Scrolling stays on unless the content plus a 20-unit margin fits inside the
            // viewport.
            if (Content.rect.height + 20 <= Viewport.rect.height)
            {
                ScrollRect.vertical = false;
            }
        }
        /// <summary>
        /// Auto Do SingleToggle.Init()
        /// </summary>
        /// <param name="code">Text On Right(Use Source if Null)</param>
        /// <param name="def">Default ON/OFF</param>
        /// <param name="commit">Commit at First Time</param>
        /// <param name="infocode"></param>
        /// <param name="width"></param>
        public void AddToggle(string pref, string code, bool def, Commit commit = null, string infocode = null, int width = 0)
        {
            GameObject go = GameObject.Instantiate(Prefab.SToggle, Content.transform);
            SToggle sToggle = go.GetComponent<SToggle>();
            sToggle.Height = 150;
            RectTransform rect = sToggle.GetComponent<RectTransform>();
            // Centres the item half its height below the space already used: with PosUsed 50 and
            // height 150 the first item sits at y = -125, and the next at -275.
            rect.anchoredPosition = new Vector2(0, -sToggle.Height / 2 - PosUsed);
            ItemList.Add(sToggle);

            sToggle.PlayerPref = pref;
            sToggle.Parent = this;
            sToggle.ItemName_Code = code;
            sToggle.Default = def;
            sToggle.Commit = commit;
            // Height and position are set before Init, and PosUsed only grows after it.
            sToggle.Init(infocode,width);
            PosUsed += sToggle.Height;
            if(sToggle.Commit != null)
            {
                // Unlike AddToggleGroup, this runs the commit once as soon as the item is added.
                sToggle.Commit();
            }
        }
        public void AddToggleGroup(string pref, List<SingleToggle> togglelist, Commit commit, string code = null, int width = 0)
        {
            GameObject go = GameObject.Instantiate(Prefab.SToggleGroup, Content.transform);
            SToggleGroup sToggleGroup = go.GetComponent<SToggleGroup>();
            sToggleGroup.Height = 150;//height
            RectTransform rect = sToggleGroup.GetComponent<RectTransform>();
            rect.anchoredPosition = new Vector2(0, -sToggleGroup.Height / 2 - PosUsed);
            ItemList.Add(sToggleGroup);

            sToggleGroup.PlayerPref = pref;
            sToggleGroup.Parent = this;
            sToggleGroup.ItemName_Code = code;
            sToggleGroup.Commit = commit;
            sToggleGroup.ToggleList = togglelist;
            // The group's Init does nothing unless the list is non-empty and a commit is given,
            // but the item is still placed and takes up space.
            sToggleGroup.Init(width);
            PosUsed += sToggleGroup.Height;
        }
        public void UpdateText()
        {
            if (Tag != null)
            {
                Tag.text = Language.GetText(PageName_Code);
                RectTransform Trans = Tag.transform.parent.GetComponent<RectTransform>();
                // Uses the same tab-centre formula as MainSetting.CreateTag, with the page count
                // as the number of tabs, so that the tab follows the current text direction.
                Trans.anchoredPosition = new Vector2((Language.LefttoRight ? 1 : -1) * (-Parent.TagGroup.rect.width / 2 + (int)((Pos + 0.5) * Parent.TagGroup.rect.width / Parent.PageList.Count)), Trans.rect.height / 2);
            }
            for (int i = 0; i < ItemList.Count; i++)
            {
                ItemList[i].UpdateText();
            }
        }
    }
}
