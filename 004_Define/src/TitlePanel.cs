/*
 * Runs the title editor panel. The player fills a row of blanks with unlocked titles, previews the
 * joined result, and saves the choice to the server; a second mode lets them mark titles and
 * delete them. OnStart caches the UI and wires the buttons once. Each OnPanelEnter rebuilds the
 * item list from Static.Player.Unlocked_Title and restores the saved choice by replaying blank and
 * item clicks. Three lists stay aligned by position: AllTitles, ItemList and the player's unlocked
 * list. The two dictionaries map a title id to that position. TitleCountRecord persists across
 * openings and drives the "New" markers and ShowRedTips.
 */
using DG.Tweening;
using Newtonsoft.Json;
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TitlePanel : PanelBase {
    private Text Title;
    private Button Btn_Back;

    //Bottom
    private Button Btn_Sure;
    private Button Btn_Settle;
    private Button Btn_Delete;
    private Button Btn_DeletePattern_Back;
    private Button Btn_DeletePattern_Delete;
    private TitleBlank[] Blankarray;
    private Text PreTitle;
    private Text PreWord;
    private Text Title_Quantity;
    private Button Btn_Random;

    private List<TitleItem> ItemList;

    private Image Ground;
    private GameObject Bottom;
    private Tweener TwGround;
    private Tweener TwBottom;
    private Tweener[] TWarray;
    private GameObject Cover;

    private GameObject ItemsContent;
    /// <summary>
    /// The blank that the next ChooseItem call fills. ChooseBlank sets it.
    /// </summary>
    private TitleBlank CurrentChoosen;

    public List<string> ChoosenTitles;
    private List<string> AllTitles;
    public List<int> UnlockedTitles;

    private RectTransform EditorRect;
    private RectTransform TitleScrollView;
    private Vector2 ScrollViewOffsetMax;
    private RectTransform ScrollContent;
    private Scrollbar Scrollbar;

    private GameObject DeleteTipsPanel;
    private Text RightTips;
    private Text LeftTips;

    public int CurrentBlank;
    /// <summary>
    /// Maps a title id to its position in AllTitles and ItemList. SetContent fills it, and
    /// DeleteCallBack rebuilds it after removals.
    /// </summary>
    private Dictionary<int, int> TitleIndex;
    /// <summary>
    /// Titles marked in delete mode, keyed by title id, with their list position as the value. The
    /// keys go to the server and the values drive local removal.
    /// </summary>
    private Dictionary<int, int> TitlesToDelete;
    public static TitlePanel Instance = null;
    /// <summary>
    /// Unlocked-title count at the last time the panel was left or delete mode was entered. -1
    /// means it has not been set yet, and InitTitlePanel then takes the current count.
    /// </summary>
    public static int TitleCountRecord = -1;

    private bool ifrandom = false;

    public bool isDeletePattern;
    public bool clickSure = false;

    /// <summary>
    /// Used here only as the divisor shown in the quantity label, e.g. "12/500".
    /// </summary>
    public const int TitleQuantityLimited = 500;

    /// <summary>
    /// Publishes the singleton and points the canvas at the main camera before OnStart looks
    /// anything up.
    /// </summary>
    private void Awake() {
        Instance = this;
        GetComponent<Canvas>().worldCamera = Camera.main;
        LuaManager.Instance.InitLuaTable(GetType().Name);
    }


    public override void OnPanelEnter() {
        // Resets the list to the top: content y 0 and scrollbar value 1.
        ScrollContent.anchoredPosition = new Vector2(ScrollContent.anchoredPosition.x, 0);
        ScrollContent.GetComponent<ContentSizeFitter>().enabled = true;
        Scrollbar.value = 1;
        transform.gameObject.SetActive(true);
        SetContent();
        Ground.transform.localScale = Vector3.zero;

        // SetRelative adds Vector3.one to the zero scale, so Ground grows from 0 to 1 in 0.3 s.
        // Elastic scrolling comes back only when the tween finishes.
        TwGround = Ground.transform.DOScale(Vector3.one, 0.3f).SetRelative().OnComplete(SetScrollstop);
        // Drops the bottom bar 180 units and tweens it back up to the BottomTarget marker, which
        // gives a slide-in.
        Bottom.transform.localPosition -= new Vector3(0, 180, 0);
        Vector3 BottomTarget = transform.Find("BottomTarget").gameObject.transform.localPosition;
        Bottom.transform.DOLocalMove(BottomTarget, 0.3f);
        clickSure = false;
    }



    public override void OnPanelExit() {
        // Items with an index at or above this count show "New" next time, so leaving clears the
        // current markers.
        TitleCountRecord = Static.Player.Unlocked_Title.Count; 
        transform.gameObject.SetActive(false);
    }

    public override void OnPanelPause() {

    }

    public override void OnPanelResume() {

    }

    private void ShowTitleDeletePanel() {
        // Entering delete mode also counts as seeing the new titles.
        TitleCountRecord = Static.Player.Unlocked_Title.Count;
        Scrollbar.GetComponent<Image>().enabled = false;
        Scrollbar.transform.GetChild(0).gameObject.SetActive(false);
        // Any pending blank choice is sent to the server before the layout switches.
        SaveChoosenTitles();
        SoundManager.instance.Play("btn-click");
        Ground.transform.localScale = Vector3.zero;
        Btn_Sure.gameObject.SetActive(false);
        Btn_Settle.gameObject.SetActive(false);
        Btn_DeletePattern_Delete.gameObject.SetActive(true);
        Btn_DeletePattern_Back.gameObject.SetActive(true);
        Btn_DeletePattern_Delete.transform.Find("Mark").gameObject.SetActive(true);
        // Deletion stays disabled, with the Mark overlay shown, until haveTitleChoosenToDelete
        // sees at least one marked title.
        Btn_DeletePattern_Delete.interactable = false;
        Title.text = Multilingual.GetLanguage("Title_Delete_Title");
        EditorRect.gameObject.SetActive(false);
        // The editor is hidden, so the scroll view's top edge is pulled to 1 to use the freed
        // space. ScrollViewOffsetMax keeps the original value for restoring.
        TitleScrollView.offsetMax = new Vector2(ScrollViewOffsetMax.x, 1);
        TwGround = Ground.transform.DOScale(Vector3.one, 0.3f).SetRelative().OnComplete(SetScrollstop);
        DeleteTipsPanel.SetActive(true);

        Bottom.transform.localPosition -= new Vector3(0, 180, 0);
        Vector3 BottomTarget = transform.Find("BottomTarget").gameObject.transform.localPosition;
        Bottom.transform.DOLocalMove(BottomTarget, 0.3f);
        isDeletePattern = true;
        RightTips.text = Multilingual.GetLanguage("Title_Delete_ChoosenNum") + 0;
    }

    /// <summary>
    /// Restores the normal layout and replays the same grow and slide animation. It unmarks every
    /// item, but TitlesToDelete is not cleared here; SetContent recreates it on the next entry.
    /// </summary>
    private void ClickDeletePatternBack() {
        Scrollbar.GetComponent<Image>().enabled = false;
        Scrollbar.transform.GetChild(0).gameObject.SetActive(false);
        SoundManager.instance.Play("btn-click");
        Ground.transform.localScale = Vector3.zero;
        Btn_Sure.gameObject.SetActive(true);
        Btn_Settle.gameObject.SetActive(true);
        Btn_DeletePattern_Delete.gameObject.SetActive(false);
        Btn_DeletePattern_Back.gameObject.SetActive(false);
        Title.text = Multilingual.GetLanguage("UI_Title_Titles");
        EditorRect.gameObject.SetActive(true);
        TitleScrollView.offsetMax = ScrollViewOffsetMax;
        TwGround = Ground.transform.DOScale(Vector3.one, 0.3f).SetRelative().OnComplete(SetScrollstop);

        foreach (TitleItem item in ItemList) {
            item.SetDeletePatternUnchoosen();
        }
        DeleteTipsPanel.SetActive(false);

        Bottom.transform.localPosition -= new Vector3(0, 180, 0);
        Vector3 BottomTarget = transform.Find("BottomTarget").gameObject.transform.localPosition;
        Bottom.transform.DOLocalMove(BottomTarget, 0.3f);
        isDeletePattern = false;
    }

    public override void OnStart() {

        InitTitlePanel();
        SetText();
        Multilingual.RegisterMultilingual(SetText);

    }

    /// <summary>
    /// Runs once from OnStart. The hierarchy paths must match the prefab exactly, or Find returns
    /// null and the next GetComponent call throws.
    /// </summary>
    private void InitTitlePanel() {
        Ground = transform.Find("Ground").GetComponent<Image>();
        Bottom = transform.Find("Bottom").gameObject;
        Title = transform.Find("Ground/Title/Text").GetComponent<Text>();
        PreTitle = transform.Find("Ground/Editor/Content/PreTitle").GetComponent<Text>();
        PreWord = transform.Find("Ground/Editor/Content/PreWord").GetComponent<Text>();
        Title_Quantity = transform.Find("Ground/Title_Quantity").GetComponent<Text>();

        Btn_Delete = transform.Find("Ground/Editor/Content/Btn_Clear").GetComponent<Button>();
        Btn_Delete.onClick.AddListener(ClickDelete);

        Btn_Back = Bottom.transform.Find("Btn_Back").GetComponent<Button>();
        Btn_Back.onClick.AddListener(ClickBack);

        Btn_Sure = Bottom.transform.Find("Btn_Sure").GetComponent<Button>();
        Btn_Sure.onClick.AddListener(ClickSure);

        Btn_Settle = Bottom.transform.Find("Btn_Settle").GetComponent<Button>();
        Btn_Settle.onClick.AddListener(ShowTitleDeletePanel);

        Btn_DeletePattern_Back = Bottom.transform.Find("Btn_DeletePattern_Back").GetComponent<Button>();
        Btn_DeletePattern_Back.onClick.AddListener(ClickDeletePatternBack);

        Btn_DeletePattern_Delete = Bottom.transform.Find("Btn_DeletePattern_Delete").GetComponent<Button>();
        Btn_DeletePattern_Delete.onClick.AddListener(ClickDeletePatternDelete);

        Btn_Random = transform.Find("Ground/Editor/Content/Random").GetComponent<Button>();
        Btn_Random.onClick.AddListener(ClickRandom);

        Cover = transform.Find("Cover").gameObject;

        EditorRect = transform.Find("Ground/Editor").GetComponent<RectTransform>();


        TitleScrollView = transform.Find("Ground/Scroll View").GetComponent<RectTransform>();
        DeleteTipsPanel = transform.Find("Ground/DeleteTipsPanel").gameObject;
        RightTips = transform.Find("Ground/DeleteTipsPanel/RightTips").GetComponent<Text>();
        LeftTips = transform.Find("Ground/DeleteTipsPanel/LeftTips").GetComponent<Text>();
        // Captured before any mode switch changes it, so ClickDeletePatternBack can restore the
        // original top offset.
        ScrollViewOffsetMax = TitleScrollView.offsetMax;
        ScrollContent = transform.Find("Ground/Scroll View/Viewport/Content").GetComponent<RectTransform>();
        Scrollbar = transform.Find("Ground/Scroll View/Scrollbar").GetComponent<Scrollbar>();

        Blankarray = transform.Find("Ground/Editor/Blanks").GetComponentsInChildren<TitleBlank>();
        for (int i = 0; i < Blankarray.Length; i++) {
            // Each blank is told its own index and starts empty and unselected.
            int j = i;
            Blankarray[i].InitBlank();
            Blankarray[i].Panel = this;
            Blankarray[j].SetTitleBlank(j);
            Blankarray[j].Content.text = string.Empty;
            Blankarray[i].SetUnchoosen();
        }
        // Pre-selects the first blank so that clicking an item has a target.
        ChooseBlank(Blankarray[0], 0);
        ItemList = new List<TitleItem>();
        UnlockedTitles = new List<int>();
        ChoosenTitles = new List<string>();
        ItemsContent = transform.Find("Ground/Scroll View/Viewport/Content").gameObject;

        if (TitleCountRecord == -1) {
            TitleCountRecord = Static.Player.Unlocked_Title.Count;
        }

    }

    /// <summary>
    /// Creates fresh lists and dictionaries, then adds one pooled item per unlocked title. It does
    /// not clear ItemList, so ClosePanel must have emptied it first, or positions j would not match
    /// ItemList indices.
    /// </summary>
    public void SetContent() {
        AllTitles = new List<string>();
        TitleIndex = new Dictionary<int, int>();
        TitlesToDelete = new Dictionary<int, int>();

        if (Static.Player.Unlocked_Title != null && Static.Player.Unlocked_Title.Count > 0) {
            // Assigns the player's list itself, not a copy, so removals in DeleteCallBack also
            // change UnlockedTitles.Count.
            UnlockedTitles = Static.Player.Unlocked_Title;
            Title_Quantity.text = Multilingual.GetLanguage("Title_Quantity") + UnlockedTitles.Count + "/" + TitleQuantityLimited;
            for (int i = 0; i < Static.Player.Unlocked_Title.Count; i++) {
                int j = i;
                string title = Multilingual.GetLanguage("Title_" + Static.Player.Unlocked_Title[j]);
                // Dictionary.Add throws if the same title id appears twice in the unlocked list.
                TitleIndex.Add(Static.Player.Unlocked_Title[j], j);
                AllTitles.Add(title);
                TitleItem item = GenericityPool<TitleItem>.Instantiate("UI", "MainUIScene", "TitleItem", Vector3.one, Quaternion.identity);
                item.transform.SetParent(ItemsContent.transform);
                item.transform.localScale = Vector3.one;
                item.transform.localPosition = Vector3.zero;
                // Example: with a record of 5 and 7 unlocked titles, the items at positions 5 and
                // 6 show "New".
                if (j >= TitleCountRecord) {
                    item.transform.Find("New").gameObject.SetActive(true);
                }
                else {
                    item.transform.Find("New").gameObject.SetActive(false);
                }
                ItemList.Add(item);
                ItemList[j].InitItem();
                ItemList[j].Panel = this;
                ItemList[j].SetContent(j, AllTitles[j]);
            }
        }
        else {
            Title_Quantity.text = Multilingual.GetLanguage("Title_Quantity") + "0/" + TitleQuantityLimited;
            Debug.Log("当前玩家没有称号");
        }

        for (int i = 0; i < Blankarray.Length; i++) {
            int j = i;

            // All blanks start unfilled before the saved selection is replayed.
            Blankarray[j].ChoosenNum = -1;
        }

        // Restores at most five saved entries, one per blank by position. A negative entry leaves
        // its blank empty. A stored id is turned into a list position through TitleIndex, e.g. id
        // 42 at position 3 clicks ItemList[3].
        if (Static.Player.Title.title != null && Static.Player.Title.title.Count > 0 && Static.Player.Title.title.Count <= 5) {
            for (int i = 0; i < Static.Player.Title.title.Count; i++) {
                int j = i;
                if (Static.Player.Title.title[j] >= 0) {
                    Blankarray[j].ClickContent();
                    ItemList[TitleIndex[Static.Player.Title.title[j]]].ClickItem();
                }
                else {
                    Blankarray[j].Content.text = string.Empty;
                }
            }
            string s = string.Empty;
            // Builds the preview from the saved ids in order, skipping negative entries.
            for (int i = 0; i < Static.Player.Title.title.Count; i++) {
                int j = i;
                if (Static.Player.Title.title[j] >= 0) {
                    s += Multilingual.GetLanguage("Title_" + Static.Player.Title.title[j]);
                }
                PreTitle.text = s;
            }
            // Orange marks a randomly picked set and cyan marks a hand-picked one. ChangePre uses
            // the same pair.
            if (Static.Player.Title.isRandom == 0) {
                ifrandom = false;
                PreTitle.color = new Color32(0, 210, 255, 255);
            }
            else if (Static.Player.Title.isRandom == 1) {
                ifrandom = true;
                PreTitle.color = new Color32(255, 186, 0, 255);
            }
        }
    }

    #region 语言包设置
    /// <summary>
    /// Registered with Multilingual in OnStart, so it reruns when the language changes and rebuilds
    /// the preview from the saved ids.
    /// </summary>
    private void SetText() {
        Title.text = Multilingual.GetLanguage("UI_Title_Titles");
        Btn_Back.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Back");
        Btn_Sure.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Sure");
        Btn_Delete.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Clear_Filter");
        Btn_Settle.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Title_Btn_Settle");
        Btn_DeletePattern_Delete.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Delete");
        Btn_DeletePattern_Back.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Back");
        LeftTips.text = Multilingual.GetLanguage("Title_Delete_Tips");
        PreWord.text = Multilingual.GetLanguage("Title_PreTitle");

        string s = string.Empty;
        if (Static.Player.Title.title != null && Static.Player.Title.title.Count > 0) {
            Json.Log(Static.Player.Title);
            for (int i = 0; i < Static.Player.Title.title.Count; i++) {
                int j = i;
                if (Static.Player.Title.title[j] >= 0) {
                    s += Multilingual.GetLanguage("Title_" + Static.Player.Title.title[j]);
                }
                else {
                    s += string.Empty;
                }
            }
        }
        else {
        }
        PreTitle.text = s;
    }
    #endregion


    /// <summary>
    /// 实时变更称号预览
    /// </summary>
    private void ChangePre(bool ifrandom) {
        // Concatenates the titles in blank order. Blanks with a negative ChoosenNum add nothing.
        PreTitle.text = string.Empty;
        for (int i = 0; i < Blankarray.Length; i++) {
            if (Blankarray[i].ChoosenNum >= 0) {
                PreTitle.text += AllTitles[Blankarray[i].ChoosenNum];
            }
        }
        if (ifrandom) {
            PreTitle.color = new Color32(255, 186, 0, 255);
        }
        else {
            PreTitle.color = new Color32(0, 210, 255, 255);
        }
    }
    /// <summary>
    /// 显示蒙版
    /// </summary>
    private void ShowCover() {
        WaitPanel.Show();
        Cover.SetActive(true);
    }
    /// <summary>
    /// 隐藏蒙版
    /// </summary>
    private void HideCover() {
        WaitPanel.Hide();
        Cover.SetActive(false);
    }
    /// <summary>
    /// 点击清空
    /// </summary>
    private void ClickDelete() {
        SoundManager.instance.Play("TitleClear");
        for (int i = 0; i < Blankarray.Length; i++) {
            if (Blankarray[i].ChoosenNum >= 0) {
                ItemList[Blankarray[i].ChoosenNum].SetUnchoosen();
            }
            Blankarray[i].Content.text = string.Empty;
            Blankarray[i].ChoosenNum = -1;
            if (Blankarray[i].thistype != BlankType.locked) {
                Blankarray[i].thistype = BlankType.empty;
            }
        }
        ChangePre(false);
    }
    /// <summary>
    /// Clears the blanks, then fills the first min(CurrentRank, 5) blanks with distinct random
    /// titles. Example: rank 3 with 7 titles gives allkeys 0..6, and three draws without
    /// replacement go to blanks 0, 1 and 2.
    /// </summary>
    private void ClickRandom() {
        ClickDelete();
        ifrandom = true;
        SoundManager.instance.Play("btn-click");
        int number = RankFameManager.Instance.CurrentRank >= 5 ? 5 : RankFameManager.Instance.CurrentRank;
        List<int> result = new List<int>();
        List<int> allkeys = new List<int>();
        for (int i = 0; i < AllTitles.Count; i++) {
            int j = i;
            allkeys.Add(j);
        }
        for (int i = 0; i < number; i++) {
            int j = i;
            Debug.LogError(number);
            Blankarray[j].ClickContent();
            // The drawn key is removed from allkeys, so no title repeats. With fewer titles than
            // blanks, the later draws return -1 and those blanks stay empty.
            int key = PickTitleKey(allkeys);
            if (key >= 0) {
                ItemList[key].ClickItem();
            }
            else {
            }
        }


        // Reselects the first blank after the picks.
        Blankarray[0].ClickContent();
        // ChooseItem resets ifrandom to false, so the flag and the orange colour are applied again
        // after the picks.
        ifrandom = true;
        PreTitle.color = new Color32(255, 186, 0, 255);

        // Plays titleblank0 through titleblank{number-1}, one sound per filled blank.
        for (int i = 0; i < number; i++) {
            SoundManager.instance.Play("titleblank" + i);
        }
    }

    /// <summary>
    /// Removes one element of the list at random and returns it, or -1 if the list is empty.
    /// </summary>
    private int PickTitleKey(List<int> all) {
        int key = -1;
        int removeindex = -1;
        if (all.Count == 0) {
            Debug.LogError("这个方法不应该进来的");
        }
        else if (all.Count == 1) {
            key = all[0];
            all.Clear();
        }
        else if (all.Count > 1) {
            // Random.Range with ints excludes its max, so this yields 1..Count, and minus 1 gives
            // 0..Count-1. Example: Count 4 gives an index of 0 to 3.
            removeindex = Random.Range(1, all.Count + 1) - 1;
            key = all[removeindex];
            all.RemoveAt(removeindex);
        }
        Debug.Log(key);
        return key;
    }


    private void ClickBack() {
        SoundManager.instance.Play("btn-click");
        // In delete mode the normal layout is restored first, so the panel closes in its usual
        // state.
        if (isDeletePattern) {
            ClickDeletePatternBack();
        }
        ClosePanel();
    }

    /// <summary>
    /// Sends the marked title ids to the server and blocks input with the cover. If DeleteCallBack
    /// never arrives, the cover lifts by itself after 5 seconds.
    /// </summary>
    private void ClickDeletePatternDelete() {
        SoundManager.instance.Play("btn-click");
        ShowCover();

        DataServerSend.DeleteTitile(new List<int>(TitlesToDelete.Keys));

        Invoke("DelayHideCover", 5);
    }

    private void DelayHideCover() {
        HideCover();
    }

    /// <summary>
    /// Called when the server confirms the deletion. It cancels the fallback timer and applies the
    /// removal locally.
    /// </summary>
    public void DeleteCallBack() {
        if (IsInvoking("DelayHideCover")) {
            CancelInvoke("DelayHideCover");
        }


        // Positions are removed in descending order so each RemoveAt leaves the lower indices
        // unchanged. Example: for {1, 4}, index 4 goes first and then index 1.
        List<int> keys = new List<int>(TitlesToDelete.Values);
        keys.Sort();
        keys.Reverse();
        foreach (int key in keys) {
            AllTitles.RemoveAt(key);
            Static.Player.Unlocked_Title.RemoveAt(key);
            // The item goes back to the pool and is removed from ItemList at the same index, which
            // keeps the three lists aligned.
            GenericityPool<TitleItem>.SaveGameObject(ItemList[key]);
            ItemList.RemoveAt(key);
        }

        TitleIndex.Clear();
        // Rebuilds the id-to-position map and renumbers items after the shift, so later clicks
        // report correct positions.
        for (int i = 0; i < Static.Player.Unlocked_Title.Count; i++) {
            int j = i;
            TitleIndex.Add(Static.Player.Unlocked_Title[j], j);
            ItemList[j].Num = j;
        }

        TitlesToDelete.Clear();

        foreach (TitleBlank item in Blankarray) {
            if (item.ChoosenNum != -1) {
                // Blanks are re-resolved by their displayed text. If that title was deleted,
                // IndexOf returns -1 and the blank becomes unfilled.
                item.ChoosenNum = AllTitles.IndexOf(item.Content.text);
            }
        }

        Title_Quantity.text = Multilingual.GetLanguage("Title_Quantity") + UnlockedTitles.Count + "/" + TitleQuantityLimited;

        RightTips.text = Multilingual.GetLanguage("Title_Delete_ChoosenNum") + TitlesToDelete.Count;

        haveTitleChoosenToDelete();
        HideCover();


        // Checked after a short delay so Scrollbar.size reflects the shortened content.
        Invoke("ShowOrHideScrollBar", 0.3f);
    }

    /// <summary>
    /// Destroys every item so the next SetContent starts from an empty ItemList. Scrolling is set
    /// free before the panel is popped.
    /// </summary>
    public void ClosePanel() {
        SoundManager.instance.Play("btn-click");

        for (int i = 0; i < ItemList.Count; i++) {
            int j = i;
            Destroy(ItemList[j].gameObject);
        }
        ItemList.Clear();
        SetScrollMove();
        BoothManager.Instance.PanelPop();

    }

    private void ClickSure() {
        SoundManager.instance.Play("btn-sure");
        SaveChoosenTitles();

        clickSure = true;
    }

    /// <summary>
    /// Builds one Titlebean entry per blank: -1 for empty or locked blanks and the title id for
    /// filled ones. Example: blanks [filled at position 2, empty] with unlocked ids [7, 9, 15] send
    /// [15, -1].
    /// </summary>
    private void SaveChoosenTitles() {
        AllInfoProto.Title info = new AllInfoProto.Title();
        for (int i = 0; i < Blankarray.Length; i++){
            int j = i;
            if (Blankarray[j].thistype == BlankType.empty){
                info.Titlebean.Add(-1);
            }
            else if (Blankarray[j].thistype == BlankType.filled){
                info.Titlebean.Add(UnlockedTitles[Blankarray[j].ChoosenNum]);
            }
            else if (Blankarray[j].thistype == BlankType.locked){
                info.Titlebean.Add(-1);
            }
        }
        if (ifrandom){
            info.IsRandom = 1;
        }
        else{
            info.IsRandom = 0;
        }
        // The proto message is serialized through Define.DataZip and sent as a logic request.
        DataServerSend.LogicBusiness(Define.DataZip.Serialize(info));
    }

    #region Title字符串操作部分
    #region 点击槽子移除
    /// <summary>
    /// 点击槽子移除
    /// </summary>
    public void ClearBlank(TitleBlank choosen) {

        ItemList[choosen.ChoosenNum].SetUnchoosen();
        choosen.ChoosenNum = -1;

        // The preview turns cyan even if the set was random, because a manual edit ends random
        // mode.
        ChangePre(false);
        choosen.thistype = BlankType.empty;
    }
    #endregion

    #region 点击条挖坑
    /// <summary>
    /// 点击称号条
    /// </summary>
    public void ChooseBlank(TitleBlank choosen, int blanknumber) {
        for (int i = 0; i < Blankarray.Length; i++) {
            Blankarray[i].SetUnchoosen();
        }
        CurrentChoosen = choosen;
        choosen.SetChoosen();
        CurrentBlank = blanknumber;
    }
    #endregion

    #region 点击Item填坑
    /// <summary>
    /// 点击Item
    /// </summary>
    public void ChooseItem(int number) {
        if (CurrentChoosen == null) {
            Debug.Log("CurrentChoosen为空");
        }
        // If the blank already held a title, that item is released, so each item fills at most one
        // blank.
        CurrentChoosen.Content.text = AllTitles[number];
        if (CurrentChoosen.ChoosenNum >= 0) {
            ItemList[CurrentChoosen.ChoosenNum].SetUnchoosen();
        }
        else {
        }
        CurrentChoosen.ChoosenNum = number;
        CurrentChoosen.thistype = BlankType.filled;
        ifrandom = false;
        ChangePre(ifrandom);
    }
    #endregion

    #region 点击Item加入要移除列表
    public void ChooseDeleteItem(int number) {
        // Dictionary.Add throws if the same title id is already marked, so marking and unmarking
        // must alternate for each item.
        TitlesToDelete.Add(UnlockedTitles[number], number);
    }
    #endregion

    #region 点击Item不加入要移除列表
    public void UnChooseDeleteItem(int number) {
        TitlesToDelete.Remove(UnlockedTitles[number]);
    }
    #endregion

    #region 判断要移除的Item是否大于1个
    /// <summary>
    /// Enables the delete button and hides its Mark overlay only when at least one title is marked,
    /// and refreshes the marked-count label.
    /// </summary>
    public void haveTitleChoosenToDelete() {
        if (TitlesToDelete.Count > 0) {
            Btn_DeletePattern_Delete.interactable = true;
            Btn_DeletePattern_Delete.transform.Find("Mark").gameObject.SetActive(false);
        }
        else {
            Btn_DeletePattern_Delete.interactable = false;
            Btn_DeletePattern_Delete.transform.Find("Mark").gameObject.SetActive(true);
        }
        RightTips.text = Multilingual.GetLanguage("Title_Delete_ChoosenNum") + TitlesToDelete.Count;
    }
    #endregion
    #endregion


    private void ShowOrHideScrollBar() {
        // A size near 1 means the content fits the viewport, so the bar and its handle are hidden.
        if (Scrollbar.size > 0.99f) {
            Scrollbar.GetComponent<Image>().enabled = false;
            Scrollbar.transform.GetChild(0).gameObject.SetActive(false);
        }
        else {
            Scrollbar.GetComponent<Image>().enabled = true;
            Scrollbar.transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Runs when the open tween finishes. It restores elastic scrolling with inertia, which
    /// SetScrollMove turned off.
    /// </summary>
    private void SetScrollstop() {
        ScrollRect sc = GetComponentInChildren<ScrollRect>();
        sc.movementType = ScrollRect.MovementType.Elastic;
        sc.inertia = true;
        ShowOrHideScrollBar();

    }
    private void SetScrollMove() {
        ScrollRect sc = GetComponentInChildren<ScrollRect>();
        sc.movementType = ScrollRect.MovementType.Unrestricted;
        sc.inertia = false;
    }
    /// <summary>
    /// True when titles were unlocked after the last record, e.g. a record of 5 with 6 unlocked. It
    /// is false before any record is set.
    /// </summary>
    public static bool ShowRedTips() {
        if (TitleCountRecord != -1 && Static.Player.Unlocked_Title.Count > TitleCountRecord) {
            return true;
        }
        else {
            return false;
        }
    }

}
