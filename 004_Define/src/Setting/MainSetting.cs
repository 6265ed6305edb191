/*
 * Builds a settings panel at runtime from the prefabs held by Prefab, with a general page
 * (language, decimal mark) and a log page. Start creates each page through CreatePage, fills it
 * with toggles whose commit delegates push saved PlayerPrefs values into Language and the log
 * settings, and then calls EndAddPage to add tabs and show page 0. Tab clicks run ActivePage,
 * which swaps the visible page and the tab sprites. While the panel is enabled, every button
 * registered in the static Buttonlist is hidden. Clicking the panel's own backdrop closes it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Setting
{
    public class MainSetting : MonoBehaviour, IPointerDownHandler
    {
        #region Inherit

        /// <summary>
        /// Disabling the panel later runs OnDisable, which shows the same buttons again.
        /// </summary>
        private void OnEnable()
        {
            InactiveBtn();
        }
        private void OnDisable()
        {
            ActiveBtn();
        }
        #endregion

        #region Variable

        /// <summary>
        /// Pages in creation order; an index here is the same index used in Taglist and in Current.
        /// </summary>
        [HideInInspector]
        public List<SPage> PageList;

        [HideInInspector]
        private RectTransform MainPanel; //Size
        [HideInInspector]
        public RectTransform TagGroup; //Size

        /// <summary>
        /// Built only when there is more than one page; with a single page it stays unset and
        /// ActivePage is never wired to a tab.
        /// </summary>
        [HideInInspector]
        private List<Button> Taglist;
        /// <summary>
        /// Index of the visible page; its default of 0 matches EndAddPage showing page 0 and
        /// marking tab 0 active.
        /// </summary>
        [HideInInspector]
        private int Current;

        public Sprite Tag_Active;
        public Sprite Tag_Inactive;

        #endregion
        // Use this for initialization
        void Start()
        {
            PageList = new List<SPage>();

            // Needs the child objects "MainPanel" and "MainPanel/TagGroup"; Find returns null when
            // they are missing, and the GetComponent call then throws.
            MainPanel = transform.Find("MainPanel").GetComponent<RectTransform>();
            TagGroup = MainPanel.transform.Find("TagGroup").GetComponent<RectTransform>();

            // GeneralSet runs before LogPage, so the general page is page 0 and is shown first.
            GeneralSet();

            LogPage();

            EndAddPage();
        }

        private void EndAddPage()
        {
            // A single page gets no tab: its scroll rect takes the page's full size and sits at
            // the page origin.
            if (PageList.Count == 1)
            {
                RectTransform Rec = PageList[0].ScrollRect.GetComponent<RectTransform>();
                Rec.sizeDelta = PageList[0].GetComponent<RectTransform>().sizeDelta;
                Rec.anchoredPosition = Vector2.zero;
            }
            else
            {
                Taglist = new List<Button>();
                for (int i = 0; i < PageList.Count; i++)
                {
                    CreateTag(PageList[i], i, PageList.Count);
                }
                Taglist[0].image.sprite = Tag_Active;
            }
            // Pages stay active while their items are added (those look up their labels among
            // active children); now only page 0 is shown.
            for (int i = 0; i < PageList.Count; i++)
            {
                PageList[i].gameObject.SetActive(i == 0);
            }
            // Moves the panel to the first position among its siblings, so later siblings draw
            // over it.
            transform.SetAsFirstSibling();
        }
        /// <summary>
        /// Pages stay active until EndAddPage, which shows only the first; a tab click shows
        /// another.
        /// </summary>
        private SPage CreatePage(string code)
        {
            // Relies on Prefab.Init having loaded Prefab.Spage first.
            GameObject pageobj = GameObject.Instantiate(Prefab.Spage, Vector2.zero, Quaternion.identity, MainPanel.transform);
            SPage spage = pageobj.GetComponent<SPage>();
            spage.Parent = this;
            RectTransform rect = pageobj.GetComponent<RectTransform>();
            // Zero offsets stretch the page to fill MainPanel's anchors.
            rect.offsetMax = Vector2.zero;
            rect.offsetMin = Vector2.zero;

            PageList.Add(spage);
            spage.PageName_Code = code;
            // Init must run before any AddToggle or AddToggleGroup call, because it finds the
            // Content object that items are placed under.
            spage.Init();
            return spage;
        }

        private void CreateTag(SPage page, int pos, int total)
        {
            // Relies on Prefab.Init having loaded Prefab.Tag first.
            GameObject tagobj = GameObject.Instantiate(Prefab.Tag, TagGroup.transform);
            Button TagButton = tagobj.GetComponent<Button>();
            page.Tag = TagButton.GetComponentInChildren<Text>();
            page.Tag.text = Language.GetText(page.PageName_Code);
            page.Pos = pos;

            RectTransform Trans = FunctionExtend.rectTransform(TagButton);
            Taglist.Add(TagButton);
            TagButton.image.sprite = Tag_Inactive;

            // The index is copied into a local so each click lambda keeps its own value.
            int index = Taglist.Count - 1;
            TagButton.onClick.AddListener(() =>
            {
                ActivePage(index);
            });

            // Tabs split the group width evenly, so three tabs in a 600-wide group are each 200
            // wide.
            Trans.sizeDelta = new Vector2(TagGroup.rect.width / total, Trans.rect.height);
            // Tab centre is the left edge plus (pos + 0.5) tab widths, measured from the group
            // centre; with width 600 and three tabs, pos 0 gives -300 + 100 = -200, pos 1 gives 0,
            // and right-to-left languages flip the sign so that pos 0 sits at +200.
            Trans.anchoredPosition = new Vector2((Language.LefttoRight ? 1 : -1) * (-TagGroup.rect.width / 2 + (int)((pos + 0.5) * TagGroup.rect.width / total)), Trans.rect.height / 2);
        }
        private void ActivePage(int index)
        {
            // Clicking the tab that is already open, or an out-of-range index, does nothing.
            if (Current != index && index < PageList.Count && index >= 0)
            {
                PageList[Current].gameObject.SetActive(false);
                Taglist[Current].image.sprite = Tag_Inactive;
                PageList[index].gameObject.SetActive(true);
                Taglist[index].image.sprite = Tag_Active;
                Current = index;
            }
        }
        public void OnPointerDown(PointerEventData eventData)
        {
            // Only a hit on the panel object itself closes it; hits on child UI such as pages or
            // tabs report those children instead.
            if (eventData.pointerCurrentRaycast.gameObject == gameObject)
            {
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Called from the language commit so that every page re-reads its labels and tab positions
        /// for the new language.
        /// </summary>
        private void UpdateText()
        {
            for (int i = 0; i < PageList.Count; i++)
            {
                PageList[i].UpdateText();
            }
        }
        private void LogPage()
        {
            SPage sPage = CreatePage("Log");
            // The pref key matches the label code. AddToggle runs each commit once right away, so
            // the saved values are applied at startup; with no saved key, GetInt returns 0, which
            // matches the default of false.
            sPage.AddToggle("LogOn", "LogOn", false, () =>
            {
                Debug.LogOn = PlayerPrefs.GetInt("LogOn") == 1;
                UnityEngine.Debug.unityLogger.logEnabled = Debug.LogOn;
            });
            sPage.AddToggle("LogInScreen", "LogInScreen", false, () =>
            {
                Debug.LogInScreen = PlayerPrefs.GetInt("LogInScreen") == 1;
                // Runs after LogInScreen is updated, so CreateLogPanel sees the new value.
                Static.Eternal.Instance.CreateLogPanel();
            });
            sPage.AddToggle("LogFadeout", "LogFadeout", false, () =>
            {
                Debug.LogFadeout = PlayerPrefs.GetInt("LogFadeout") == 1;
            });
            sPage.AddToggle("IsLogSave", "IsLogSave", false, () =>
            {
                Debug.IsLogSave = PlayerPrefs.GetInt("IsLogSave") == 1;
            });
            sPage.AddToggle("IsLogReport", "IsLogReport", false, () =>
            {
                Debug.IsLogReport = PlayerPrefs.GetInt("IsLogReport") == 1;
            });
            sPage.EndAdd();
        }
        private void GeneralSet()
        {
            SPage sPage = CreatePage("UI_General");


            List<SingleToggle> LangugaeList = new List<SingleToggle>();
            // Each option stores the language's enum value as its saved Index and uses "Language_"
            // plus the enum name as its label code.
            for (int i = 0; i < Language.SupportLanguagelist.Count; i++)
            {
                LangugaeList.Add(new SingleToggle((int)Language.SupportLanguagelist[i], "Language_" + Language.SupportLanguagelist[i]));
            }

            // AddToggleGroup does not run this commit when the group is added; it only runs on
            // Previous or Next. The commit casts the saved Index back to the enum and then
            // refreshes all text.
            sPage.AddToggleGroup("Language", LangugaeList, () =>
            {
                Language.Current = (ENUM_LANGUAGE)PlayerPrefs.GetInt("Language");
                UpdateText();
            });

            // The inner label code is ",". The out label "UI_DecimalMark" is given a width of
            // MainPanel's width minus 500.
            sPage.AddToggle("Decimal_Mark", ",", false, () =>
            {
                Language.Use_Comma_As_Decimal_Mark = PlayerPrefs.GetInt("Decimal_Mark") == 1;
            }, "UI_DecimalMark", (int)MainPanel.rect.width - 500);
            sPage.EndAdd();
        }
        private void Dispose()
        {
            DestroyImmediate(Prefab.MainSetting, true);
            Debug.Log(Prefab.MainSetting);
        }
        /// <summary>
        /// Static list shared by every MainSetting instance; duplicates are removed on each show or
        /// hide.
        /// </summary>
        public static List<Button> Buttonlist = new List<Button>();
        private void InactiveBtn()
        {
            Debug.Log("InactiveBtn");
            // Distinct drops repeated registrations of the same button before the loop runs.
            Buttonlist = Buttonlist.Distinct().ToList();
            for (int i = 0; i < Buttonlist.Count; i++)
            {
                // The Unity null check also skips buttons whose objects have been destroyed.
                if (Buttonlist[i] != null)
                {
                    Buttonlist[i].gameObject.SetActive(false);
                }
            }
        }
        private void ActiveBtn()
        {
            Debug.Log("ActiveBtn");
            Buttonlist = Buttonlist.Distinct().ToList();
            for (int i = 0; i < Buttonlist.Count; i++)
            {
                if (Buttonlist[i] != null)
                {
                    Buttonlist[i].gameObject.SetActive(true);
                }
            }
        }
    }
    public static class Prefab
    {
        private static bool Inited;
        public static GameObject MainSetting;
        public static GameObject Spage; //Setting Page
        public static GameObject Tag;
        public static GameObject SToggle;
        public static GameObject SToggleGroup;
        /// <summary>
        /// CreatePage, CreateTag and SPage's add methods instantiate these fields, so this must run
        /// before a MainSetting starts. Inited is set before loading, so later calls do nothing
        /// even if the first call threw.
        /// </summary>
        public static void Init()
        {
            if (!Inited)
            {
                Inited = true;
                try
                {
                    // Resources.Load returns null for a missing path, and the "as" cast keeps that
                    // null.
                    MainSetting = Resources.Load("SettingPanel/MainSetting") as GameObject;
                    Spage = Resources.Load("SettingPanel/Spage") as GameObject;
                    Tag = Resources.Load("SettingPanel/Tag") as GameObject;
                    SToggle = Resources.Load("SettingPanel/SToggle") as GameObject;
                    SToggleGroup = Resources.Load("SettingPanel/SToggleGroup") as GameObject;
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                    return;
                }
            }
        }
    }
    #region Data structure
    /// <summary>
    /// One option of an SToggleGroup: Index is the value written to PlayerPrefs, and ItemName_Code
    /// is the text code shown while the option is selected.
    /// </summary>
    public class SingleToggle
    {
        public string ItemName_Code;
        public int Index;
        public SingleToggle(int index, string code) { Index = index; ItemName_Code = code; }
    }
    #endregion
}
