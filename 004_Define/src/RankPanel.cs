/*
 * Drives the ranking screen: it builds a fixed pool of reusable row items once, wires the
 * category, back and reward buttons, and shows the local player's own entry and reward. On
 * entering or resuming, it refreshes the player's info and sends two ranking-list requests to the
 * data server. It then forces a redraw of the first category and animates the panel in while its
 * scroll views are locked. HonorList and WinList and their changed flags are public state shared
 * with RankScroll, which clears the flags. A countdown on the reward button, measured from the
 * first shop box's start time, decides whether the reward box can be opened.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Timers;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
using DataServerMessage;

public class RankPanel : PanelBase
{
    /// <summary>
    /// 组件声明
    /// </summary>
    private Text Title;
    private Button Btn_Back;
    private Button Btn_Get;
    private RankTime GetTime;
    private Image Ground;
    private Button[] Typebuttons;

    /// <summary>
    /// 个人状态
    /// </summary>
    public int Maxshow;//本届面上，现实20个组件
    private RankScroll ItemScroll;
    private GameObject Playerinfo;
    private Image PlayerLevel;
    private Text PlayerName;
    private Text PlayerFame;
    private Text PlayerNumber;
    private Button PlayerShow;

    private GameObject Reward;
    private Text RewardTitle;
    private Text CoinNum;
    private Text RubyNum;
    private GameObject RewardCoin;
    private GameObject RewardRuby;

    private GameObject TipGround;
    private Text Tip;


    /// <summary>
    /// Category currently shown. ClickType returns early when the clicked button's name equals it,
    /// so callers set it to Empty first to force a redraw.
    /// </summary>
    private RankType choosentype;
    private Image Cover;

    /// <summary>
    /// Fame and win-streak rows, searched for the player's UID to find their place.
    /// RankScroll.ChangeType clears both flags, and SetItemContent acts only when both are true.
    /// </summary>
    public List<RankMessage> HonorList;
    public bool ifhonorchanged;
    public List<RankMessage> WinList;
    public bool ifwinchanged;

    /// <summary>
    /// Reward tables indexed by CurrentRank minus one. Each holds ten entries, so the rank must be
    /// 1 to 10.
    /// </summary>
    private List<int> coinreward;
    private List<int> rubyreward;



    /// <summary>
    /// The player's place text for each category. It stays "No.--" until SetItemContent finds the
    /// player in the matching list.
    /// </summary>
    private string PlayerFamenumber;
    private string PlayerWinnumber;
    /// <summary>
    /// 门面处理
    /// </summary>
    public static RankPanel Instance;
    /// <summary>
    /// Reward countdown length in minutes. 240 minutes is 14400 seconds, counted from the first
    /// shop box's StartTime.
    /// </summary>
    public const int rankCountDown = 240;
    #region Unity回调

    // Use this for initialization
    void Awake()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        // Instance has to be set here, because CreatRankItems, called from OnStart, leads
        // RankScroll.Initscroll to read RankPanel.Instance.Maxshow.
        Instance = this;
        this.GetComponent<Canvas>().worldCamera = Camera.main;
        // Position in these lists is rank minus one, so rank 3 pays 1500 coins and 3 rubies.
        coinreward = new List<int>() { 100, 500, 1500, 2000, 3000, 5000, 8000, 10000, 15000, 20000 };
        rubyreward = new List<int>() { 1, 2, 3, 4, 5, 7, 10, 15, 20, 30 };
    }

    void Start()
    {
    }

    void Update()
    {
    }
    #endregion
    public override void OnStart()
    {
        Debug.Log("RankStart");
        // Maxshow must be set before CreatRankItems loops over it. Init must run before Settext,
        // which writes into the components Init looks up. Settext is registered so the labels are
        // rewritten when the language changes.
        Maxshow = 20;
        CreatRankItems();
        Init();
        Settext();
        Multilingual.RegisterMultilingual(Settext);
        Cover.gameObject.SetActive(false);
        ifhonorchanged = false;
        ifwinchanged = false;

    }
    /// <summary>
    /// 这是页面被调到最前面显示的接口
    /// </summary>
    public override void OnPanelEnter()
    {
        this.transform.gameObject.SetActive(true);
        DontDestroyCanvas.Instance.BoxFrom("Rankpanel");
        SetPlayerInfo();
        // These calls only send the requests. HonorList and WinList are not filled by this method.
        GetRankList(1);
        GetRankList(2);
        // Resetting to Empty defeats ClickType's early return, so the first category button is
        // always redrawn.
        choosentype = RankType.Empty;
        ClickType(Typebuttons[0]);

        // Both scroll views are locked (unrestricted, no inertia) while Ground scales from zero to
        // one over 0.3 s. SetScrollStop restores elastic scrolling when the tween completes.
        SetScrollMove();
        Ground.transform.localScale = Vector3.zero;
        Ground.transform.DOScale(Vector3.one, 0.3f).OnComplete(SetScrollStop);
        GameObject BottomPanel = this.transform.Find("Bottom").gameObject;
        // The bottom bar is pushed 180 units down, then tweened to the BottomTarget marker, so it
        // slides in over 0.3 s.
        BottomPanel.transform.localPosition -= new Vector3(0, 180, 0);
        Vector3 targetpos = this.transform.Find("BottomTarget").transform.localPosition;
        BottomPanel.transform.DOLocalMove(targetpos, 0.3f); ;
        // InitTime reads the clock again on every entry, so the countdown accounts for time spent
        // away from the panel.
        InitTime();
    }

    /// <summary>
    /// 当界面不可见/被压到最后，暂时用不到
    /// </summary>
    public override void OnPanelPause()
    {
        this.transform.gameObject.SetActive(false);

    }


    /// <summary>
    /// 页面再次被调到最前显示的接口
    /// </summary>
    public override void OnPanelResume()
    {
        // Same refresh as OnPanelEnter, except that the scroll views are not locked first.
        this.transform.gameObject.SetActive(true);
        DontDestroyCanvas.Instance.BoxFrom("Rankpanel");
        SetPlayerInfo();
        GetRankList(1);
        GetRankList(2);
        choosentype = RankType.Empty;
        ClickType(Typebuttons[0]);
        Ground.transform.localScale = Vector3.zero;
        Ground.transform.DOScale(Vector3.one, 0.3f).OnComplete(SetScrollStop);
        GameObject BottomPanel = this.transform.Find("Bottom").gameObject;
        BottomPanel.transform.localPosition -= new Vector3(0, 180, 0);
        Vector3 targetpos = this.transform.Find("BottomTarget").transform.localPosition;
        BottomPanel.transform.DOLocalMove(targetpos, 0.3f); ;
        InitTime();
    }

    /// <summary>
    /// 当界面退出时调用的接口
    /// </summary>
    public override void OnPanelExit()
    {
        // Locks both scroll views before the panel is hidden.
        SetScrollMove();
        Debug.Log("RankExit");
        this.transform.gameObject.SetActive(false);
    }

    #region 基础方法
    /// <summary>
    /// 界面组件初始化
    /// </summary>
    private void Init()
    {
        //公共组件初始化
        Title = transform.Find("Ground/Title/Text").GetComponent<Text>();
        Btn_Back = transform.Find("Bottom/Btn_Back").GetComponent<Button>();
        Btn_Back.onClick.AddListener(ClickBack);

        Btn_Get = transform.Find("Bottom/Btn_Get").GetComponent<Button>();
        Btn_Get.onClick.AddListener(ClickGet);
        // The countdown text sits under the reward button. Btn_Get stays hidden until the Fame
        // category shows it.
        GetTime = Btn_Get.GetComponentInChildren<RankTime>();
        GetTime.InitShopTime();
        Btn_Get.gameObject.SetActive(false);
        Ground = this.transform.Find("Ground").GetComponent<Image>();


        Playerinfo = transform.Find("Ground/Content/Playerinfo").gameObject;
        PlayerName = Playerinfo.transform.Find("Ground/Name").GetComponent<Text>();
        PlayerLevel = Playerinfo.transform.Find("Ground/Image/Level").GetComponent<Image>();
        PlayerFame = Playerinfo.transform.Find("Ground/Fame/Text").GetComponent<Text>();
        PlayerNumber = Playerinfo.transform.Find("Ground/Image/Text").GetComponent<Text>();
        PlayerShow = Playerinfo.transform.Find("Ground/Btn_Self").GetComponent<Button>();
        PlayerShow.onClick.AddListener(ShowSelf);
        PlayerFamenumber = "No.--";
        PlayerWinnumber = "No.--";

        Reward = this.transform.Find("Ground/Content/FameReward").gameObject;
        RewardTitle = Reward.transform.Find("Ground/Title").GetComponent<Text>();
        RubyNum = Reward.transform.Find("Ground/Ruby/Number").GetComponent<Text>();
        CoinNum = Reward.transform.Find("Ground/Coin/Number").GetComponent<Text>();
        RewardCoin = Reward.transform.Find("Ground/Coin").gameObject;
        RewardRuby = Reward.transform.Find("Ground/Ruby").gameObject;

        TipGround = this.transform.Find("Ground/Content/Tips").gameObject;
        Tip = TipGround.transform.Find("Image/Text").GetComponent<Text>();

        // Every Button under ButtonsScroll becomes a category button. Each button's GameObject
        // name must be a RankType name, because ClickType parses it. Settext expects at least two
        // buttons.
        Typebuttons = this.transform.Find("Ground/Content/ButtonsScroll").GetComponentsInChildren<Button>();
        for (int i = 0; i < Typebuttons.Length; i++)
        {
            // Copying i gives each closure its own index. A C# for-loop variable is shared by all
            // closures, so without the copy every button would use the final value.
            int temp = i;
            Typebuttons[i].onClick.AddListener(() =>
            {
                ClickType(Typebuttons[temp]);
            });
            Typebuttons[i].onClick.AddListener(() =>
            {
                SoundManager.instance.Play("learnUI_pickLeft");
            });
        }
        HonorList = new List<RankMessage>();
        WinList = new List<RankMessage>();
        Cover = this.transform.Find("Cover").GetComponent<Image>();
        Cover.gameObject.SetActive(false);
        choosentype = RankType.Empty;
        // InitReward runs last because it needs the reward objects and number texts found above.
        InitReward();
    }

    /// <summary>
    /// Shows the coin and ruby amounts for the player's current rank. For example, rank 1 shows 100
    /// coins and 1 ruby.
    /// </summary>
    private void InitReward()
    {
        int rank = RankFameManager.Instance.CurrentRank;
        RewardCoin.gameObject.SetActive(true);
        RewardRuby.gameObject.SetActive(true);
        RubyNum.text = rubyreward[rank - 1].ToString();
        CoinNum.text = coinreward[rank - 1].ToString();
    }

    /// <summary>
    /// Returns true once rankCountDown minutes have passed since the first shop box's StartTime.
    /// StartTime is in milliseconds and becomes ticks by multiplying by 10000. The long cast
    /// truncates the elapsed time to whole seconds.
    /// </summary>
    public static bool ShowRedTips()
    {
        float seconds = (long)(XTime.Now - (new DateTime(1970, 1, 1, 8, 0, 0)
            + new TimeSpan(Static.Shop.Boxlist[0].StartTime * 10000L))).TotalSeconds;
        if ((rankCountDown * 60 - seconds) > 0)
        {
            return false;
        }
        return true;
    }


    public void InitTime()
    {
        float seconds = (long)(XTime.Now - (new DateTime(1970, 1, 1, 8, 0, 0)
            + new TimeSpan(Static.Shop.Boxlist[0].StartTime * 10000L))).TotalSeconds;
        // Example: 100 minutes after StartTime, seconds is 6000, so AllTime becomes 14400 − 6000 =
        // 8400, shown as 02:20:00. Once the time is up, AllTime is −1 and iffinished stops the
        // countdown, which lets ClickGet open the box. The Tips and Mark images are always toggled
        // opposite to each other.
        if ((rankCountDown * 60 - seconds) > 0)
        {
            GetTime.iffinished = false;
            GetTime.AllTime = rankCountDown * 60 - seconds;
            GetTime.transform.Find("Tips").GetComponent<Image>().gameObject.SetActive(false);
            GetTime.transform.parent.Find("Mark").GetComponent<Image>().gameObject.SetActive(true);
        }
        else
        {
            GetTime.AllTime = -1;
            GetTime.iffinished = true;
            GetTime.transform.Find("Tips").GetComponent<Image>().gameObject.SetActive(true);
            GetTime.transform.parent.Find("Mark").GetComponent<Image>().gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// ShowCover and HideCover show or hide the wait indicator and the Cover image together.
    /// </summary>
    private void ShowCover()
    {
        WaitPanel.Show();
        Cover.gameObject.SetActive(true);
    }
    private void HideCover()
    {
        WaitPanel.Hide();
        Cover.gameObject.SetActive(false);
    }

    public void SetPlayerInfo()
    {
        PlayerName.text = Static.Player.Name;
        PlayerFame.text = Static.Player.Honor.ToString();
        int rank = RankFameManager.Instance.GetRankLevelByFame(Static.Player.Honor);
        // The level icon comes from the player's Honor through GetRankLevelByFame and is loaded as
        // the sprite named "renown" followed by that level.
        PlayerLevel.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "renown" + rank) as Sprite;

    }

    /// <summary>
    /// Updates the player's places only after both lists are flagged as changed, then redraws the
    /// first category. Otherwise it schedules GetMessage by name after 0.3 s, so renaming that
    /// method would break the Invoke.
    /// </summary>
    public void SetItemContent()
    {
        if (ifhonorchanged && ifwinchanged)
        {
            PlayerFamenumber = "No." + GetPlayernumber(HonorList);
            PlayerWinnumber = "No." + GetPlayernumber(WinList);
            choosentype = RankType.Empty;
            ClickType(Typebuttons[0]);
        }
        else
        {
            this.Invoke("GetMessage", 0.3f);
        }
    }

    /// <summary>
    /// Scans the list for the player's UID and returns the 1-based position. If the UID repeats,
    /// the last match wins. A null, empty or non-matching list gives "--". A match at index 4
    /// returns "5".
    /// </summary>
    private string GetPlayernumber(List<RankMessage> targetlist)
    {
        string result = "--";
        if (targetlist != null && targetlist.Count > 0)
        {
            for (int i = 0; i < targetlist.Count; i++)
            {
                int index = i;
                if (targetlist[index].ID == Static.Player.UID)
                {
                    result = (index + 1).ToString();
                }
            }
        }
        return result;
    }
    private void GetMessage()
    {
    }
    public void CreatRankItems()
    {
        Debug.Log("CreatItems");
        ItemScroll = this.transform.Find("Ground/Content/RankItemScroll").GetComponent<RankScroll>();
        GameObject ItemContent = ItemScroll.transform.Find("Scroll/Viewport/Content").gameObject;
        //需要 XX 个格子，每个格子都是可复用组件，这个方法只调用一次
        for (int i = 0; i < Maxshow; i++)
        {
            // Each row comes from the generic pool and is parented under the scroll's Content, so
            // GetComponentsInChildren below finds all Maxshow rows.
            RankItem newitem = GenericityPool<RankItem>.Instantiate("UI", "MainUIScene", "RankItem2.0", Vector3.one, Quaternion.identity);
            newitem.transform.SetParent(ItemContent.transform);
            newitem.transform.localScale = Vector3.one;
        }
        //我们设置要在初始化 scroll方法之前，items需要在之前获取
        ItemScroll.Itemarray = ItemContent.transform.GetComponentsInChildren<RankItem>();

        // InitBase caches the ScrollRect and content RectTransform used later by ChangeType.
        ItemScroll.InitBase();

        ItemScroll.Initscroll();
    }


    /// <summary>
    /// 这是获取排行榜列表的方法
    /// </summary>
    /// <param name="kind">1来获取名声排行榜，2来获取连胜排行榜</param>
    public static void GetRankList(int kind)
    {
        DataServerMessage.Request request = new DataServerMessage.Request();
        DataServerMessage.LogicRequest logicRequest = new DataServerMessage.LogicRequest();
        logicRequest.Code = DataServerMessage.LogicRequestCode.Logic_RankList;
        // The list kind is sent as the four bytes of an int, in BitConverter's machine byte order.
        logicRequest.bys = BitConverter.GetBytes(kind);
        request.RequestCode = DataServerMessage.RequestCode.LogicBusiness;
        request.Requestbys = Define.DataZip.Serialize<DataServerMessage.LogicRequest>(logicRequest);
        // The request is serialized with DataZip, wrapped under the LogicBusiness code, then
        // encoded and sent. No reply is awaited here.
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));

    }

    /// <summary>
    /// Like SetPlayerInfo's fame and icon update, except that the icon level comes from CurrentRank
    /// rather than from the player's Honor.
    /// </summary>
    private void Setcontent()
    {
        PlayerFame.text = Static.Player.Honor + string.Empty;
        int rank = RankFameManager.Instance.CurrentRank;
        PlayerLevel.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "renown" + rank) as Sprite;
    }

    /// <summary>
    /// Writes every localized label. It indexes Typebuttons[0] and Typebuttons[1] directly.
    /// </summary>
    private void Settext()
    {
        Debug.Log("Settext");
        Title.text = Multilingual.GetLanguage("UI_Title_Ranks");
        Debug.Log(Title.text);
        Btn_Back.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Btn_Back");
        Btn_Get.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Toggle_RwordGet");
        Typebuttons[0].GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Toggle_Renown");
        Typebuttons[1].GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Toggle_Rank");
        RewardTitle.text = Multilingual.GetLanguage("Btn_Reward");
        Tip.text = Multilingual.GetLanguage("Rank_NoAITips");
        Debug.Log("Settext over");
    }

    private void ClickBack()
    {
        SoundManager.instance.Play("btn-click");
        Debug.Log("ClickBack");
        ClosePanel();
    }

    private void ClosePanel()
    {
        // Leaving goes through BoothManager's panel stack rather than hiding the panel here.
        BoothManager.Instance.PanelPop();
    }

    private void ClickGet()
    {
        // AllTime at or below zero means the countdown has ended (InitTime sets it to −1). In that
        // case, the reward amounts for CurrentRank are logged with ReYunGame and the box is opened
        // with Box_TimeOpen and box ID 0. Otherwise a tip is shown.
        if (this.GetTime.AllTime <= 0)
        {
            SoundManager.instance.Play("btn-sure");
            ReYunGame.Instance.Game_SetEconomy("排行榜金币获得", coinreward[RankFameManager.Instance.CurrentRank - 1], 0f);
            ReYunGame.Instance.Game_SetEconomy("排行榜红宝石获得", rubyreward[RankFameManager.Instance.CurrentRank - 1], 0f);
            BoxControl(BoxRequestCode.Box_TimeOpen, 0);
        }
        else
        {
            SoundManager.instance.Play("TitleClear");
            string tips = Multilingual.GetLanguage("Rank_Box_Tips");
            TipPanel.TipItemShow(tips);
        }
    }

    private void ClickType(Button clicked)
    {
        // Button names are compared with the current RankType name, so clicking the category
        // already shown does nothing.
        if (clicked.name == choosentype.ToString()) return;
        // Every button first gets its Mark shown, then only the clicked button's Mark is hidden,
        // which marks it as selected.
        for (int i = 0; i < Typebuttons.Length; i++)
        {
            Typebuttons[i].interactable = true;
            Typebuttons[i].transform.Find("Mark").transform.gameObject.SetActive(true);
        }
        clicked.transform.Find("Mark").transform.gameObject.SetActive(false);
        switch(clicked.name)
        {
            // Fame shows the player's Honor with the renown icon, the reward block and the get
            // button. Streaking shows the player's best win streak from statistics with the
            // player's own icon, and hides the reward block and button. The Renown and Cup icons
            // are swapped by scaling one to one and the other to zero.
            case "Fame":
                TipGround.gameObject.SetActive(false);
                Playerinfo.SetActive(true);
                int rank = RankFameManager.Instance.CurrentRank;
                PlayerLevel.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "renown" + rank) as Sprite;
                PlayerFame.text = Static.Player.Honor.ToString();
                PlayerFame.color = new Color32(102, 205, 247, 255);
                PlayerFame.transform.parent.Find("Renown").transform.localScale = Vector3.one;
                PlayerFame.transform.parent.Find("Cup").transform.localScale = Vector3.zero;
                PlayerNumber.text = PlayerFamenumber;
                Reward.SetActive(true);
                Btn_Get.gameObject.SetActive(true);
                break;
            case "Streaking":
                TipGround.gameObject.SetActive(true);
                Playerinfo.SetActive(true);
                string head = Static.Player.IconPath;
                PlayerLevel.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", head + "Icon") as Sprite;
                PlayerFame.text = Static.Achieve.Statistic.GetValue(SHeroType.Summary, Statistics.Kind.Max, Statistics.Type.MaxWin).ToString();
                PlayerFame.color = new Color32(255, 152, 5, 255);
                PlayerFame.transform.parent.Find("Renown").transform.localScale = Vector3.zero;
                PlayerFame.transform.parent.Find("Cup").transform.localScale = Vector3.one;
                PlayerNumber.text = PlayerWinnumber;
                Btn_Get.gameObject.SetActive(false);
                Reward.SetActive(false);
                break;
        }
        // The button name must be a RankType member name, or Enum.Parse throws ArgumentException.
        RankType type = (RankType)Enum.Parse(typeof(RankType), clicked.name);
        choosentype = type;
        // ChangeType scrolls the list to the top, renumbers the rows from zero for the chosen
        // type, and clears both changed flags on the panel.
        switch (type)
        {
            case RankType.Fame:
                if (Instance.HonorList != null && Instance.HonorList.Count > 0)
                {
                    ItemScroll.ChangeType(RankType.Fame);
                }
                else
                {
                    ItemScroll.ChangeType(RankType.Fame);
                }
                break;
            case RankType.Streaking:
                if (Instance.WinList != null && Instance.WinList.Count > 0)
                {
                    ItemScroll.ChangeType(RankType.Streaking);
                }
                else
                {
                    ItemScroll.ChangeType(RankType.Streaking);
                }
                break;
            case RankType.Empty:
                Debug.Log("未能接收到排行榜列表或者排行榜为空");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Jumps the list to the player's place in the shown category. Nothing happens when the player
    /// is not found ("--" leaves the value at 0) or when no category is chosen.
    /// </summary>
    private void ShowSelf()
    {
        Debug.Log("跳转排名");
        int ownhonor = 0;
        int ownwrite = 0;
        if (GetPlayernumber(HonorList) != "--")
        {
            ownhonor = int.Parse(GetPlayernumber(HonorList));
        }
        if (GetPlayernumber(WinList) != "--")
        {
            ownwrite = int.Parse(GetPlayernumber(WinList));
        }
        switch (choosentype)
        {
            case RankType.Fame:
                if (ownhonor > 0)
                {
                    ItemScroll.JumpTo(ownhonor);
                }
                break;
            case RankType.Streaking:
                if (ownwrite > 0)
                {
                    ItemScroll.JumpTo(ownwrite);
                }
                break;
            case RankType.Empty:
                break;
        }
    }


    /// <summary>
    /// 打开奖励宝箱
    /// </summary>
    public static void BoxControl(BoxRequestCode control, int boxID)
    {
        DataServerMessage.Request request = new DataServerMessage.Request();
        DataServerMessage.BoxRequest breq = new DataServerMessage.BoxRequest();
        breq.Code = control;
        // The box ID is sent as its decimal text in UTF-8, so 0 becomes the single byte of "0".
        breq.Bytes = System.Text.Encoding.UTF8.GetBytes("" + boxID);
        request.RequestCode = DataServerMessage.RequestCode.BoxControl;
        request.Requestbys = Define.DataZip.Serialize<DataServerMessage.BoxRequest>(breq);
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }
    #endregion
    /// <summary>
    /// Restores elastic bounds and inertia on both the rank list and the category button scroll. It
    /// runs when the opening scale tween finishes.
    /// </summary>
    private void SetScrollStop()
    {
        ScrollRect rect = ItemScroll.GetComponentInChildren<ScrollRect>();
        rect.movementType = ScrollRect.MovementType.Elastic;
        rect.inertia = true;
        rect = this.transform.Find("Ground/Content/ButtonsScroll").GetComponent<ScrollRect>();
        rect.movementType = ScrollRect.MovementType.Elastic;
        rect.inertia = true;
    }

    /// <summary>
    /// Counterpart of SetScrollStop, used while the panel animates in and when it exits.
    /// </summary>
    private void SetScrollMove()
    {
        ScrollRect rect = ItemScroll.GetComponentInChildren<ScrollRect>();
        rect.movementType = ScrollRect.MovementType.Unrestricted;
        rect.inertia = false;
        rect = this.transform.Find("Ground/Content/ButtonsScroll").GetComponent<ScrollRect>();
        rect.movementType = ScrollRect.MovementType.Unrestricted;
        rect.inertia = false;
    }

}

/// <summary>
/// One row of a ranking list. GetPlayernumber matches ID against the player's UID.
/// </summary>
public class RankMessage
{
    public int Ranknumber;
    public string PlayerName;
    public string Value;
    public long ID;
    public string PlayerIcon;
}
