/*
 * Runs the shop screen as a stacked panel. OnStart finds the child UI, hooks up its buttons and
 * sets localized text once. The PanelBase hooks (enter, pause, resume, exit) animate the panel in
 * and out and build or remove the item rows. Each page of Static.Shop.Shoplist becomes a set of
 * pooled ShopItem rows under the scroll content, with pages keyed 0 to 3 through ChoosenTypeInt.
 * The selected row is remembered per tab in choosenItemRecord. Buying and refreshing pass through
 * a confirm dialog that branches on the WarnningType string, then send a DataServerSend request
 * and show a cover that Freshnormal or SetSold later hide.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShopPanel : PanelBase
{
    /// <summary>
    /// Set in Awake, so it points at the most recently awakened shop panel.
    /// </summary>
    public static ShopPanel Instance;
    private Text ShopTitle;
    private GameObject Bottom;
    private Button Btn_Back;

    private Button Btn_Buy;
    private Button Btn_SkipCoin;
    /// <summary>
    /// Countdown component found under the coin refresh button; AllTime is given in seconds left
    /// until the next refresh.
    /// </summary>
    private ShopTime ShopFreshtime;
    private Button Btn_SkipAd;
    private Button[] ShopTypes;
    private GameObject Itemscrollcontent;
    private List<ShopItem> Shopitems;
    private Image DetailGround;

    /// <summary>
    /// Holds "Buy" or "Skip", set just before ShowWarnning; ClickWarnningSure branches on it, and
    /// with the empty value from InitWarnning the Sure button only hides the dialog.
    /// </summary>
    private string WarnningType;
    private Image WarnningGround;
    private Image WarnningPanel;
    private Image WarningError;
    private Text WarnningTitle;
    private Text WarnningContent;
    private Button WarnningBack;
    private Button WarnningSure;

    private Text Coinnumber;
    private Text Rubynumber;

    /// <summary>
    /// Init creates an empty dictionary here; Getmessage replaces it with the reference held in
    /// Static.Shop.Shoplist, so writes to either one are seen through both.
    /// </summary>
    public Dictionary<int, Define.Shop_Page> ShopItemMessageList;                   //商店列表
    public ShopItem Choosenitem;                                                    //被选中的物品Item
    /// <summary>
    /// One entry per tab button, indexed by ChoosenTypeInt, so returning to a tab reselects the row
    /// last picked there; Init fills it with zeros.
    /// </summary>
    public List<int> choosenItemRecord;
    public Shoptype choosentype;                                                    //选中的类型
    /// <summary>
    /// Index of the selected row, used in both Shopitems and the current page's list; ClickBuy
    /// treats -1 as an uninitialised selection.
    /// </summary>
    public int choosenitemnumber;

    /// <summary>
    /// Set when the box tab's "weapons full" or "titles full" warning has been shown, so the
    /// re-entry into ClickBuy from the tip's button goes past that check; cleared on panel enter
    /// and once the box confirm text is built.
    /// </summary>
    private bool titleFullSureFlag;
    private bool weaponFullSureFlag;

    private Image Cover;
    private Image Ground;
    private Tweener TWground;
    private Tweener TWwarnning;
    private Tweener TWbottom;
    private Tweener[] TWarray;

    private void Awake()
    {
        this.transform.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
        this.GetComponent<Canvas>().worldCamera = Camera.main;
        Instance = this;

        // The Lua table is keyed by the runtime type name, here "ShopPanel".
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
    }

    public override void OnStart()
    {
        // Init must run first because Settext reads the buttons and texts it finds; registering
        // Settext makes a language switch relabel the panel.
        Init();
        Settext();
        Multilingual.RegisterMultilingual(Settext);
    }

    public override void OnPanelEnter()
    {
        Debug.LogError("OnPanelEnter");
        titleFullSureFlag = false;
        weaponFullSureFlag = false;
        this.transform.gameObject.SetActive(true);
        Cover.gameObject.SetActive(false);

        //动画部分
        Ground.transform.localScale = Vector3.zero;
        // SetRelative adds the target to the start value, so from zero scale the panel grows to
        // one; the completion callback restores elastic scrolling that OnPanelExit switched off.
        Ground.transform.DOScale(Vector3.one, 0.3f).SetRelative().OnComplete(Setscrollstop);

        WarnningGround.transform.localScale = Vector3.zero;
        // Drops the bar 180 units, then moves it by the gap to ButtomTarget so it lands on that
        // target's y; e.g. target -500, bar moved to -680, gap 180, end -500.
        Bottom.transform.localPosition -= new Vector3(0, 180);
        float temp = this.transform.Find("ButtomTarget").gameObject.transform.localPosition.y - Bottom.transform.localPosition.y;
        Bottom.transform.DOLocalMoveY(temp, 0.3f).SetRelative();

        // Getmessage must load the pages before SetTypeButttons counts them. If choosentype
        // already matches the first button's name, Clickshoptype returns without building rows,
        // and the empty-list check below builds them instead.
        Getmessage();
        SetTypeButttons();
        Clickshoptype(ShopTypes[0]);
        Setdefault();

        // Rows exist here only when the tab click above rebuilt them; otherwise this builds the
        // current tab and reselects its remembered row.
        if (Shopitems.Count == 0)
        {
            //刚打开时就调用
            Createitems(choosentype);
            Getitemchoosen(choosenItemRecord[ChoosenTypeInt()]);
        }
        else
        {
        }
        DontDestroyCanvas.Instance.BoxFrom("Shoppanel");
        // Balances are read from Static.Player on every entry, not cached.
        Coinnumber.text = Static.Player.GoldCoin.ToString();
        Rubynumber.text = Static.Player.Ruby.ToString();
    }

    public override void OnPanelPause()
    {
        Debug.LogError("OnPanelPause");
        // Pause only hides the panel; rows are kept so resume needs no rebuild.
        this.transform.gameObject.SetActive(false);
    }
    public override void OnPanelResume()
    {
        Debug.LogError("OnPanelResume");
        Cover.gameObject.SetActive(false);

        this.transform.gameObject.SetActive(true);
        Ground.transform.localScale = Vector3.zero;
        WarnningGround.transform.localScale = Vector3.zero;

        // Lowers the bar by 180 and moves it back up by 180 relatively, returning it to where it
        // stood, unlike enter, which measures against ButtomTarget.
        Bottom.transform.localPosition += new Vector3(0, -180);
        Ground.transform.DOScale(Vector3.one, 0.3f).SetRelative().OnComplete(Setscrollstop);
        Bottom.transform.DOLocalMoveY(180, 0.3f).SetRelative();
        DontDestroyCanvas.Instance.BoxFrom("Shoppanel");
        Debug.Log(Static.Player.GoldCoin);
        Coinnumber.text = Static.Player.GoldCoin.ToString();
        Rubynumber.text = Static.Player.Ruby.ToString();
    }

    public override void OnPanelExit()
    {
        Debug.LogError("OnPanelExit");
        // Rows are destroyed outright although they come from GenericityPool.Instantiate;
        // scrolling is then set unrestricted until the next open animation completes.
        if (Shopitems != null)
        {
            for (int i = 0; i < Shopitems.Count; i++)
            {
                Destroy(Shopitems[i].gameObject);
            }
            Shopitems.Clear();
        }
        this.transform.gameObject.SetActive(false);
        Setscrollmove();
    }

    private void Init()
    {
        ShopTitle = this.transform.Find("ShopGround/Title/Text").GetComponent<Text>();

        Btn_SkipAd = this.transform.Find("ShopBottom/Btn_Skipad").GetComponent<Button>();
        Btn_SkipAd.onClick.AddListener(Clickskipad);

        Btn_SkipCoin = this.transform.Find("ShopBottom/Btn_Skipcoin").GetComponent<Button>();
        Btn_SkipCoin.onClick.AddListener(Clickskipcoin);

        // The countdown sits under the coin refresh button and is initialised before Getmessage
        // first sets AllTime.
        ShopFreshtime = Btn_SkipCoin.GetComponentInChildren<ShopTime>();
        ShopFreshtime.InitShopTime();

        Btn_Back = this.transform.Find("ShopBottom/Btn_Back").GetComponent<Button>();
        Btn_Back.onClick.AddListener(ClickBack);

        Btn_Buy = this.transform.Find("ShopBottom/Btn_Buy").GetComponent<Button>();
        Btn_Buy.onClick.AddListener(ClickBuy);
        // Listeners run in registration order, so ClickBuy runs before the sound plays.
        Btn_Buy.onClick.AddListener(() => { SoundManager.instance.Play("btn-sure"); });

        // Buttons come in hierarchy order; SetTypeButttons shows only the first N, N being the
        // number of page keys, and Changeshoptype parses each button's name as a Shoptype.
        ShopTypes = this.transform.Find("ShopGround/ShopitemGround/ShopTypeButtons").gameObject.GetComponentsInChildren<Button>();

        Ground = this.transform.Find("ShopGround").GetComponent<Image>();
        Bottom = this.transform.Find("ShopBottom").gameObject;
        Cover = this.transform.Find("Cover").GetComponent<Image>();

        Itemscrollcontent = this.transform.Find("ShopGround/ShopitemGround/ShopitemScroll/Viewport/Content").gameObject;
        Shopitems = new List<ShopItem>();
        DetailGround = this.transform.Find("Detail").GetComponent<Image>();
        DetailGround.gameObject.SetActive(false);

        // For the refresh ad, the server is told when it starts playing, and OnRewardFinished asks
        // for the ad refresh when it ends.
        AdvertisementManager.Instance.AddOnPlayEvent(AdvertisementManager.AdvertisementType.ShopFresh, delegate () {
            DataServerSend.StartAd();
        });
        AdvertisementManager.Instance.AddPlayEndEvent(AdvertisementManager.AdvertisementType.ShopFresh, OnRewardFinished);

        InitWarnning();

        choosenItemRecord = new List<int>();
        // The list gets one zero per tab button. Copying the button into temp gives each lambda
        // its own button instead of sharing the loop variable.
        for (int i = 0; i < ShopTypes.Length; i++)
        {
            choosenItemRecord.Add(0);
            Button temp = ShopTypes[i];
            ShopTypes[i].onClick.AddListener(() => Clickshoptype(temp));
        }

        ShopItemMessageList = new Dictionary<int, Define.Shop_Page>();

        Coinnumber = this.transform.Find("CoinShow/Text").GetComponent<Text>();
        Rubynumber = this.transform.Find("RubyShow/Text").GetComponent<Text>();
    }

    public void Getmessage()
    {
        ShopItemMessageList = Static.Shop.Shoplist;
        // Seconds left equal 14400 (four hours) minus seconds since the last flush; e.g. 1000 s
        // elapsed gives 13400, and more than 14400 s elapsed gives a negative value, which is not
        // clamped here.
        this.ShopFreshtime.AllTime = (float)(14400d - (XTime.Now - Static.Shop.LastShopFlushedTime).TotalSeconds);
    }

    public void ShowCover()
    {
        // Blocks input with the cover and wait panel; if HideCover is not called sooner, the
        // Invoke hides them after 3 seconds.
        WaitPanel.Show();
        Cover.gameObject.SetActive(true);
        Invoke("HideCover", 3);
    }
    public void HideCover()
    {
        WaitPanel.Hide();
        Cover.gameObject.SetActive(false);
        // Cancels any pending auto-hide so an old timer cannot cut short a later ShowCover.
        if (IsInvoking("HideCover"))
        {
            CancelInvoke("HideCover");
        }
    }

    private void Settext()
    {
        Btn_Back.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Back");
        Btn_Buy.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Buy");
        ShopTitle.text = Multilingual.GetLanguage("UI_Title_Shop");

        for (int i = 0; i < ShopTypes.Length; i++)
        {
            int temp = i;
            // The key is built from the button name, e.g. a button named ShopBox reads
            // "Shop_ShopBox".
            ShopTypes[temp].GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Shop_" + ShopTypes[temp].name);
        }
        Btn_SkipAd.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Btn_Refresh");
        Btn_SkipCoin.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Btn_Refresh");

    }

    private void SetTypeButttons()
    {
        // Buttons past the page count are both deactivated and scaled to zero.
        int typenumber = ShopItemMessageList.Keys.Count;
        for (int i = 0; i < typenumber; i++)
        {
            int temp = i;
            ShopTypes[temp].gameObject.SetActive(true);
            ShopTypes[temp].transform.localScale = Vector3.one;
        }
        for (int i = typenumber; i < ShopTypes.Length; i++)
        {
            int temp = i;
            ShopTypes[temp].gameObject.SetActive(false);
            ShopTypes[temp].transform.localScale = Vector3.zero;
        }
    }

    private void Setdefault()
    {
        // Normal always maps to the first button; any other type looks for the button named like
        // the enum value, and if none matches the highlight is left as it was.
        if (choosentype == Shoptype.Normal)
        {
            Changeshoptype(ShopTypes[0]);
        }
        else
        {
            Button temp = null;
            for (int i = 0; i < ShopTypes.Length; i++)
            {
                if (ShopTypes[i].name == choosentype.ToString())
                {
                    {
                        temp = ShopTypes[i];
                        break;
                    }
                }
            }
            if (temp == null)
            {
                return;
            }
            Changeshoptype(temp);
        }
    }

    public void Clickshoptype(Button choosen)
    {
        SoundManager.instance.Play("learnUI_pickLeft");
        // Clicking the tab that is already open does nothing beyond the sound.
        if (choosen.name == choosentype.ToString())
        {
            Debug.Log("重复点击");
            return;
        }

        if (Shopitems != null)
        {
            for (int i = 0; i < Shopitems.Count; i++)
            {
                Destroy(Shopitems[i].gameObject);
            }
            Shopitems.Clear();
        }
        else
        {
        }

        // Changeshoptype must set choosentype first, because Createitems and ChoosenTypeInt both
        // read it.
        Changeshoptype(choosen);
        Createitems(choosentype);
        Getitemchoosen(choosenItemRecord[ChoosenTypeInt()]);
    }

    private void Changeshoptype(Button choosen)
    {
        for (int i = 0; i < ShopTypes.Length; i++)
        {
            // The "Choosen" child is active on every tab except the selected one. Button names
            // must be Shoptype names, or Enum.Parse throws ArgumentException.
            ShopTypes[i].transform.Find("Choosen").gameObject.SetActive(true);
        }
        choosen.transform.Find("Choosen").gameObject.SetActive(false);
        choosentype = (Shoptype)System.Enum.Parse(typeof(Shoptype), choosen.name);
    }

    //创建Item，调用Itme初始化内容
    public void Createitems(Shoptype type)
    {
        Define.Shop_Page thispage = null;
        // Switches on the field choosentype, not on the type parameter, with the same mapping as
        // ChoosenTypeInt; only the Normal page shows the refresh buttons.
        switch (choosentype)
        {
            case Shoptype.Normal:
                thispage = ShopItemMessageList[0];
                ShowSkip();
                break;
            case Shoptype.ShopBox:
                thispage = ShopItemMessageList[1];
                HideSkip();
                break;
            case Shoptype.ShopCoin:
                thispage = ShopItemMessageList[2];
                HideSkip();
                break;
            case Shoptype.Special:
                thispage = ShopItemMessageList[3];
                HideSkip();
                break;
        }
        for (int i = 0; i < thispage.page.Count; i++)
        {
            // Makes one row per page entry. Scale is reset after SetParent because reparenting
            // keeps the world scale and so changes the local scale.
            ShopItem temp = GenericityPool<ShopItem>.Instantiate("UI", "MainUIScene", "ShopItem", Vector3.one, Quaternion.identity);
            temp.transform.SetParent(Itemscrollcontent.transform);
            temp.transform.localScale = Vector3.one;
            Shopitems.Add(temp);
        }

        for (int i = 0; i < Shopitems.Count; i++)
        {
            // temp gives each closure its own row index; both the item trigger and the background
            // button select the row and play the click sound, and Setcontent fills row temp from
            // the current page.
            int temp = i;
            Shopitems[temp].Shoppanel = this;
            Shopitems[temp].Inititem();
            Shopitems[temp].InitMouseEnter(DetailGround);
            Shopitems[temp].Coreenter.ItemTrigger.onClick.AddListener(() => { Getitemchoosen(temp); });
            Shopitems[temp].Coreenter.ItemTrigger.onClick.AddListener(() => { SoundManager.instance.Play("btn-click"); });
            Shopitems[temp].Setcontent(choosentype, temp);

            Shopitems[temp].Objectground.onClick.AddListener(() => { Getitemchoosen(temp); });
            Shopitems[temp].Objectground.onClick.AddListener(() => { SoundManager.instance.Play("btn-click"); });
        }
    }

    private void HideSkip()
    {
        Btn_SkipAd.gameObject.SetActive(false);
        Btn_SkipCoin.gameObject.SetActive(false);
    }

    private void ShowSkip()
    {
        Btn_SkipAd.gameObject.SetActive(true);
        Btn_SkipCoin.gameObject.SetActive(true);
    }

    //选中物品进行状态更新
    public void Getitemchoosen(int msgnumber)
    {
        // msgnumber must be a valid row index; the choice is stored for the tab, every mark is
        // cleared before one is set, and CheckCanBuy then refreshes the buy button.
        choosenItemRecord[ChoosenTypeInt()] = msgnumber;
        choosenitemnumber = msgnumber;
        for (int i = 0; i < Shopitems.Count; i++)
        {
            Shopitems[i].Choosenmark.gameObject.SetActive(false);
        }
        Shopitems[choosenitemnumber].Getchoosen();
        CheckCanBuy();
    } 
    //退出商店界面
    private void ClickBack()
    {
        SoundManager.instance.Play("btn-click");
        ClosePanel();
    }

    public void ClosePanel()
    {
        Debug.Log("ClosePanel");
        BoothManager.Instance.PanelPop();
    }

    private void test()
    {
        Debug.LogError("test");
    }
    //购买按钮
    private void ClickBuy()
    {
        Debug.LogError("clickbuy");
        // The checks run in order: a valid selection, stock (Num below zero means sold),
        // ownership, the full-inventory check for the Normal tab, the box tab warnings, then the
        // confirm dialog.
        if (choosenitemnumber == -1)
        {
            Debug.Log("商店界面初始化错误");
            return;
        }
        if (ShopItemMessageList[ChoosenTypeInt()].page[choosenitemnumber].Num < 0)
        {
            //已经买过了，没有库存
            return;
        }

        if (Shopitems[choosenitemnumber].alreadyOwned)
        {
            string temp = Multilingual.GetLanguage("Shop_Item_Haved_Tips");
            TipPanel.TipItemShow(temp);
            return;
        }

        if (ChoosenTypeInt() == 0)
        {
            // ThingIsFull returns null when nothing is full; otherwise the warning stops the
            // purchase with no way to go ahead.
            string warningcontent = ThingIsFull(choosenitemnumber);
            if (warningcontent != null)
            {
                TipPanel.TipPanel2Show(warningcontent);
                return;
            }
        }

        // On the first press the box tab warns, sets the flag and makes the tip's button call
        // ClickBuy again, which then skips this check; weapons are checked before titles, so both
        // warnings can show in turn.
        if (ChoosenTypeInt() == 1 && Static.Player.AnyHeroWeaponIsFull() && !weaponFullSureFlag)
        {
            TipPanel.TipPanel2Show(Multilingual.GetLanguage("Shop_Weaponfull_Warning"));
            weaponFullSureFlag = true;
            TipPanel.SetTipPanel2ButtonEvent(ClickBuy);
            return;
        }
        if (ChoosenTypeInt() == 1 && Static.Player.TitleIsFull() && !titleFullSureFlag)
        {
            TipPanel.TipPanel2Show(Multilingual.GetLanguage("Shop_Titlefull_Warning2"));
            titleFullSureFlag = true;
            TipPanel.SetTipPanel2ButtonEvent(ClickBuy);
            return;
        }
        
        string text =string.Empty;
        Define.ShopThing temp2 = ShopItemMessageList[ChoosenTypeInt()].page[choosenitemnumber];
        // Wraps the price in a rich-text color tag.
        string temp3 = "<color=#FB6A11FF>" + temp2.Price.ToString() + "</color>";
        string[] temp4 = new string[0];
        // The localized text is split at '|' around the price, e.g. "Buy for |?" becomes "Buy for
        // " + price + "?"; the text needs at least one '|' to supply temp4[1].
        switch (ChoosenTypeInt())
        {
            case 0:
                temp4 = Multilingual.GetLanguage("Shop_Buy_Coin_Warnning").Split('|');
                break;
            case 1:
                temp4 = Multilingual.GetLanguage("Shop_Buy_Ruby_Warnning").Split('|');
                // Clearing the flags here makes the next purchase warn again.
                weaponFullSureFlag = false;
                titleFullSureFlag = false;
                Debug.LogError("Reset");
                break;
            case 2:
                temp4 = Multilingual.GetLanguage("Shop_Buy_Ruby_Warnning").Split('|');
                break;
        }
        text = temp4[0] + temp3 + temp4[1];

        WarnningType = "Buy";
        SetWarnningtext(text);
        ShowWarnning();
    }

    private void InitWarnning()
    {
        WarnningType = string.Empty;

        WarnningGround = this.transform.Find("WarnningGround").GetComponent<Image>();
        WarnningPanel = WarnningGround.transform.Find("WarnningPanel").GetComponent<Image>();
        WarnningTitle = WarnningGround.transform.Find("WarnningPanel/Title").GetComponent<Text>();
        WarnningContent = WarnningGround.transform.Find("WarnningPanel/Content").GetComponent<Text>();
        WarnningBack = WarnningGround.transform.Find("WarnningPanel/Btn_Back").GetComponent<Button>();
        WarnningBack.onClick.AddListener(ClickWarnningBack);
        WarnningBack.onClick.AddListener(() => { SoundManager.instance.Play("btn-click"); });
        WarnningSure = WarnningGround.transform.Find("WarnningPanel/Btn_Sure").GetComponent<Button>();
        WarnningSure.onClick.AddListener(ClickWarnningSure);
        WarnningSure.onClick.AddListener(() => { SoundManager.instance.Play("btn-sure"); });
        WarningError = WarnningGround.transform.Find("Error").GetComponent<Image>();
    }

    private void SetWarnningtext(string text)
    {
        WarnningContent.text = text;
    }

    private void ShowWarnning()
    {
        WarnningGround.gameObject.SetActive(true);
        WarnningGround.transform.localScale = Vector3.one;
        WarnningPanel.transform.localScale = Vector3.one;
        WarnningPanel.transform.DOScale(Vector3.one, 0.3f);
        // The error image is hidden by zero scale, as in HideError.
        WarningError.transform.localScale = Vector3.zero;

    }
    private void HideWarnning()
    {
        WarnningGround.gameObject.SetActive(false);
    }
    private void ClickWarnningBack()
    {
        HideWarnning();
    }
    private void ClickWarnningSure()
    {
        if (WarnningType == "Buy")
        {
            // The balance is checked locally against the price: coins for tab 0, rubies for tabs 1
            // and 2. A request with tab and row index is sent and the cover shown; the labels are
            // changed later in SetSold.
            Define.ShopThing buyitem = ShopItemMessageList[ChoosenTypeInt()].page[choosenitemnumber];
            if (ChoosenTypeInt() == 0)
            {
                if (buyitem.Price <= Static.Player.GoldCoin)
                {
                    DataServerSend.ShopMessage(DataServerMessage.ShopRequestCode.ShopBusiness, ChoosenTypeInt(), choosenitemnumber);

                    Debug.Log(buyitem.ID);
                    ShowCover();
                }
                else
                {
                    TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Coin_NotEnouth"));
                }
            }
            else if (ChoosenTypeInt() == 1)
            {
                if (buyitem.Price <= Static.Player.Ruby)
                {
                    DataServerSend.ShopMessage(DataServerMessage.ShopRequestCode.ShopBusiness, ChoosenTypeInt(), choosenitemnumber);
                    ShowCover();

                }
                else
                {
                    TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Ruby_NotEnouth"));
                }
            }
            else if (ChoosenTypeInt() == 2)
            {
                if (buyitem.Price <= Static.Player.Ruby)
                {
                    DataServerSend.ShopMessage(DataServerMessage.ShopRequestCode.ShopBusiness, ChoosenTypeInt(), choosenitemnumber);
                    ShowCover();

                }
                else
                {
                    TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Ruby_NotEnouth"));
                }
            }
        }
        else if (WarnningType == "Skip")
        {
            // A coin refresh costs 3000 coins, taken from Static.Player at once, and the countdown
            // restarts at the full 14400 seconds.
            if (Static.Player.GoldCoin >= 3000)
            {
                DataServerSend.ShopMessage(DataServerMessage.ShopRequestCode.ShopGoldFlush, ChoosenTypeInt(), choosenitemnumber);
                // "-=" both stores and returns the new balance, e.g. 5000 becomes 2000 and 2000 is
                // passed to OnChangeCoin.
                UIRoot.Instance.OnChangeCoin(Static.Player.GoldCoin -= 3000);
                Coinnumber.text = Static.Player.GoldCoin.ToString();
                Rubynumber.text = Static.Player.Ruby.ToString();

                ShopFreshtime.AllTime = 14400f;

            }
            else
            {
                TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Coin_NotEnouth"));
            }
        }
        HideWarnning();
    }

    private void HideError()
    {
        WarningError.transform.localScale = Vector3.zero;
    }

    //使用金币刷新
    private void Clickskipcoin()
    {
        string text = string.Empty;
        string[] warnningtemp = Multilingual.GetLanguage("Shop_Skip_Warnning").Split('|');
        // This 3000 must match the cost checked and deducted in ClickWarnningSure.
        string temp3 = "<color=#FB6A11FF>" + "3000" + "</color>";
        text = warnningtemp[0] + temp3 + warnningtemp[1];

        SetWarnningtext(text);
        WarnningType = "Skip";
        ShowWarnning();
    }

    //使用广告刷新
    private void Clickskipad()
    {
        // The cover stays until the ad ends; the reward callback then requests the ad refresh.
        ShowCover();

        AdvertisementManager.Instance.Play(AdvertisementManager.AdvertisementType.ShopFresh);
    }
    
    private void OnRewardFinished()
    {
        ShowCover();
        DataServerSend.ShopMessage(DataServerMessage.ShopRequestCode.ShopAdFlush, ChoosenTypeInt(), choosenitemnumber);
    }

    //刷新函数，更新Item与Message
    public void Freshnormal()
    {
        // Reloads the pages and timer, hides the cover, rebuilds the current tab's rows and
        // selects row 0 instead of the remembered row.
        Getmessage();
        HideCover();
        Coinnumber.text ="" + Static.Player.GoldCoin;
        Rubynumber.text ="" + Static.Player.Ruby;

        if (Shopitems != null)
        {
            for (int i = 0; i < Shopitems.Count; i++)
            {
                Destroy(Shopitems[i].gameObject);
            }
            Shopitems.Clear();
            Debug.Log(Shopitems == null);
        }
        else
        {

        }

        // Elapsed time is cut to whole seconds, and the long result is converted to float for
        // AllTime.
        long xxx = (long)(XTime.Now - Static.Shop.LastShopFlushedTime).TotalSeconds;
        ShopFreshtime.AllTime = 14400L - xxx;

        Createitems(choosentype);
        Getitemchoosen(0);
    }

    public int ChoosenTypeInt()
    {
        // Returns -1 if choosentype matches no case.
        int temp = -1;
        switch (choosentype)
        {
            case Shoptype.Normal:
                temp = 0;
                break;
            case Shoptype.ShopBox:
                temp = 1;
                break;
            case Shoptype.ShopCoin:
                temp = 2;
                break;
            case Shoptype.Special:
                temp = 3;
                break;
        }
        return temp;
    }

    public void SetSold()
    {
        // Works on copies of the balances taken before any change, so the labels and UIRoot get
        // the new values while Static.Player is not changed here.
        Define.ShopThing solditem = ShopItemMessageList[ChoosenTypeInt()].page[choosenitemnumber];
        int localruby = Static.Player.Ruby;
        int localcoin = Static.Player.GoldCoin;

        if (ChoosenTypeInt() == 0)
        {
            //随机商品内
            SoundManager.instance.Play("coins_big");
            // Marks the item sold in the shared list, so Getmessage and the CheckCanBuy call below
            // see Num -1 and disable buying.
            Static.Shop.Shoplist[ChoosenTypeInt()].page[choosenitemnumber].Num = -1;
            Getmessage();
            Shopitems[choosenitemnumber].SetSoldOut("soldout");
            PlayEffect();
            Coinnumber.text = "" + (localcoin -= solditem.Price);

            ReYunGame.Instance.Game_SetEconomy("商店随机商品", 1, solditem.Price);

            UmengSdk.Instance().Buy("ShopGood", 1, solditem.Price);
        }
        else if (ChoosenTypeInt() == 1)
        {
            Rubynumber.text = "" + (localruby -= solditem.Price);

            ReYunGame.Instance.Game_SetEconomy("商店宝箱购买", 1, solditem.Price);

            UmengSdk.Instance().Buy("ShopBox", 1, solditem.Price);
        }
        else if (ChoosenTypeInt() == 2)
        {
            TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Buy_Success"));
            SoundManager.instance.Play("coins_big");
            PlayEffect();

            // Coin packs cost rubies and give Num coins; e.g. price 50, Num 10000, ruby 200, coin
            // 300 gives ruby 150 and coin 10300.
            Rubynumber.text = "" + (localruby -= solditem.Price);

            Coinnumber.text = "" + (localcoin += solditem.Num);

            ReYunGame.Instance.Game_SetEconomy("商店金币购买", solditem.Num, solditem.Price);

            UmengSdk.Instance().Buy("ShopCoin", 1, solditem.Price);
        }

        UIRoot.Instance.OnChangeRuby(localruby);
        UIRoot.Instance.OnChangeCoin(localcoin);



        CheckCanBuy();
        HideCover();
    }

    private void PlayEffect()
    {
        // Places the pooled effect under the selected row, shifted -300 on z, and plays it for 0.5
        // seconds.
        CommonEffect anim =Pool.GetGameObject("UI", "MainUIScene", "Open_Item_eff", Vector3.one, Quaternion.identity).GetComponent<CommonEffect>();
        anim.transform.SetParent(Shopitems[choosenitemnumber].transform);
        anim.transform.localScale = Vector3.one;
        anim.transform.localPosition = Vector3.zero + new Vector3(0,0,-300);
        anim.Play(this.transform, 0.5f);
    }

    private void CheckCanBuy()
    {
        // The non-short-circuit | evaluates both sides; buying is disabled when the item is sold
        // out or owned, and the Mask child shows the disabled look.
        if (ShopItemMessageList[ChoosenTypeInt()].page[choosenitemnumber].Num < 0 | Shopitems[choosenitemnumber].alreadyOwned)
        {
            Btn_Buy.transform.Find("Mask").gameObject.SetActive(true);
            Btn_Buy.interactable = false;
        }
        else
        {
            Btn_Buy.transform.Find("Mask").gameObject.SetActive(false);
            Btn_Buy.interactable = true;
        }
    }

    private void Setscrollstop()
    {
        // Elastic scrolling with inertia is turned on after the open animation; Setscrollmove
        // switches to unrestricted with no inertia when the panel exits.
        ScrollRect scroll = this.transform.Find("ShopGround/ShopitemGround/ShopitemScroll").GetComponent<ScrollRect>();
        scroll.movementType = ScrollRect.MovementType.Elastic;
        scroll.inertia = true;
    }

    private void Setscrollmove()
    {
        ScrollRect scroll = this.transform.Find("ShopGround/ShopitemGround/ShopitemScroll").GetComponent<ScrollRect>();
        scroll.movementType =ScrollRect.MovementType.Unrestricted;
        scroll.inertia = false;
    }

    private string ThingIsFull(int number)
    {
        string content = string.Empty;
        // Always reads the Normal page, keyed by (int)Shoptype.Normal.
        Define.ShopThing choosen = ShopItemMessageList[(int)Shoptype.Normal].page[number];

        switch (choosen.Kind)
        {
            case Define.PropKind.WEAPON:
                // Weapon entries hold a serialized Weapon proto in Value; when that hero's weapon
                // slots are full, the hero name in red plus the warning is returned.
                AllInfoProto.Weapon weapon = Define.DataZip.DeSerialize<AllInfoProto.Weapon>(choosen.Value);

                if (weapon != null)
                {
                    if (choosen.Kind == Define.PropKind.WEAPON && Static.Player.HeroWeaponIsFull((HeroType)weapon.Hero))
                    {
                        content = "<color=#FF0000>" + Multilingual.GetLanguage("RI_" + weapon.Hero.ToString() + "_Name") + "</color>" + Multilingual.GetLanguage("Shop_Heroweaponfull_Warning");
                        return content;
                    }
                }
                break;
            case Define.PropKind.TITLE:
                if (Static.Player.TitleIsFull())
                {
                    // Titles warn when the title store is full; other kinds return null.
                    content = Multilingual.GetLanguage("Shop_Titlefull_Warning");
                    return content;
                }
                break;
            default:
                break;
        }
        return null;
    }
}
