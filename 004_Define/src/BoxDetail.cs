/*
 * Shows a pop-up for one treasure box from Static.Shop.Boxlist, with the actions that fit that
 * box's state. InitDetail must run once first: it finds the child widgets, hooks up the buttons
 * and registers the BoxOpen ad callbacks. ShowUp then animates the pop-up in and picks a content
 * builder by slot (free, hero or one of four win slots); each builder turns box data into a
 * Boxstate and shows the matching buttons. Open, coin-skip and ad-skip go through ShowFullTips and
 * CheckFull, which may ask the player to confirm inventory warnings before the action runs. Each
 * action sends a BoxControl request carrying the Boxlist index, and HideDetail closes the pop-up
 * and refreshes the owning panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using DataServerMessage;
using System.Text;
using System.Linq;
public class BoxDetail: MonoBehaviour
{
    /// <summary>
    /// Owning panel; CloseDetail calls its SetContent so the box list is redrawn after the pop-up
    /// closes.
    /// </summary>
    public BoxPanel panel;
    Text Detailname;
    GameObject Detailinfo;
    Button Unlock;
    Button Empty;
    Button Skipcoin;
    Button SkipAD;
    Button Open;
    Button DetailBox;
    Button DetailBlack;
    Text Openway;

    /// <summary>
    /// Slot on display: 0 free, 1 hero, 2 to 5 win boxes. The Boxlist index and the id sent to the
    /// server are always this value plus one, e.g. slot 3 uses Boxlist[4].
    /// </summary>
    public int Showingnumber = 0;

    Text Showinginfo;

    /// <summary>
    /// Confirmation state for CheckFull: each flag records that its warning was already shown in
    /// the current sequence, and sure records that at least one was shown. ShowUp clears all three
    /// so a sequence abandoned midway does not carry over.
    /// </summary>
    bool weaponFullSureFlag = false;
    bool titleFullSureFlag = false;
    bool sure = false;
    /// <summary>
    /// Action to run once the checks pass, and the language key of the final warning; both are set
    /// by ShowFullTips.
    /// </summary>
    System.Action checkCallBack;
    string tips;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Must be called before ShowUp and the button handlers, since every widget field is null until
    /// this runs. Calling it twice would add each listener a second time.
    /// </summary>
    public void InitDetail() {
        LuaManager.Instance.InitLuaTable(GetType().Name);
        // The parent object is the dim backdrop; tapping it closes the pop-up. HideDetail hides it
        // by scaling the parent to zero, and ShowUp scales it back.
        DetailBlack = transform.parent.GetComponent<Button>();
        DetailBlack.onClick.AddListener(HideDetail);
        Detailname = transform.Find("Name").GetComponent<Text>();
        Detailinfo = transform.Find("Info").gameObject;
        Unlock = transform.Find("Buttons/Unlock").GetComponent<Button>();
        Unlock.onClick.AddListener(ClickUnlock);
        Empty = transform.Find("Buttons/Empty").GetComponent<Button>();
        SkipAD = transform.Find("Buttons/SkipAD").GetComponent<Button>();
        // Open and both skip buttons go through ShowFullTips, so their actions may wait for
        // confirmations. Unlock calls its handler directly.
        SkipAD.onClick.AddListener(() =>
        {
            ShowFullTips(ClickSkipAD);
        });
        Skipcoin = transform.Find("Buttons/SkipCoin").GetComponent<Button>();
        Skipcoin.onClick.AddListener(() =>
        {
            ShowFullTips(ClickSkipRuby);
        });
        Open = transform.Find("Buttons/Open").GetComponent<Button>();
        Open.onClick.AddListener(() => { ShowFullTips(ClickOpen); });
        DetailBox = transform.Find("Box").GetComponent<Button>();
        Openway = transform.Find("Openway").GetComponent<Text>();
        // Ad hooks for the BoxOpen type: the start of playback notifies the data server, and the
        // end of playback grants the reward through OnRewardFinished for whatever slot is showing
        // at that moment.
        AdvertisementManager.Instance.AddOnPlayEvent(AdvertisementManager.AdvertisementType.BoxOpen, () => { DataServerSend.StartAd(); });
        AdvertisementManager.Instance.AddPlayEndEvent(AdvertisementManager.AdvertisementType.BoxOpen, OnRewardFinished);
    }
    public void Settext() {
        // The coin-skip and ad-skip buttons share the same label key.
        Unlock.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Unlock");
        SkipAD.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Skipall");
        Skipcoin.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Skipall");
        Open.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Open");
        Empty.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Empty");
    }

    /// <summary>
    /// msg is the slot number as text. Any other string hides all action buttons and leaves
    /// Showingnumber and the content unchanged.
    /// </summary>
    public void ShowUp(string msg) {
        weaponFullSureFlag = false;
        titleFullSureFlag = false;
        sure = false;
        // Undoes HideDetail's zero scale on the parent before the pop-up grows from zero to full
        // size over 0.3 seconds.
        transform.parent.localScale = Vector3.one;
        transform.gameObject.SetActive(true);
        transform.localScale = Vector3.zero;

        transform.DOScale(Vector3.one, 0.3f).OnComplete(ShowGround);
        // Every action button starts hidden; the content builder below turns on only the ones that
        // fit the box state.
        Open.gameObject.SetActive(false);
        SkipAD.gameObject.SetActive(false);
        Skipcoin.gameObject.SetActive(false);
        Unlock.gameObject.SetActive(false);
        Empty.gameObject.SetActive(false);

        switch (msg)
        {
            case "0":
                Showingnumber = 0;
                SetFreeContent();
                break;
            case "1":
                Showingnumber = 1;
                SetHeroContent();
                break;
            case "2":
                Showingnumber = 2;
                SetWinContent();
                break;
            case "3":
                Showingnumber = 3;
                SetWinContent();
                break;
            case "4":
                Showingnumber = 4;
                SetWinContent();
                break;
            case "5":
                Showingnumber = 5;
                SetWinContent();
                break;
            default:
                break;
        }
        
    }

    void ShowGround() {
        transform.localScale = Vector3.one;
    }

    #region sub_method
    /// <summary>
    /// Builds the free box view from Boxlist[1]; its wait time is BoxPanel.freeBoxCountDown
    /// multiplied by 60, so that value is taken as minutes.
    /// </summary>
    void SetFreeContent() {
        DetailBox.image.GetComponent<RectTransform>().sizeDelta = new Vector2(260, 260);
        Detailname.text = Multilingual.GetLanguage("Box_Free");
        Openway.text = Multilingual.GetLanguage("Box_Free_Got");
        DetailBox.image.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "Treasure_Time") as Sprite;
        Detailinfo.transform.Find("Win").gameObject.SetActive(false);
        Detailinfo.transform.Find("Hero").gameObject.SetActive(false);
        Text showtime = Detailinfo.transform.Find("Free").GetComponent<Text>();
        showtime.gameObject.SetActive(true);
        // StartTime is read as milliseconds (each ms is 10000 ticks) from 1970-01-01 08:00, and
        // the result is the seconds elapsed since then. Example: with freeBoxCountDown 240 and
        // 3600 s elapsed, Timeleft is 14400 - 3600 = 10800 s.
        float logouttime = Static.Shop.Boxlist[1] == null ? 0 : (float)((XTime.Now - (new DateTime(1970, 1, 1, 8, 0, 0) + new TimeSpan(Static.Shop.Boxlist[1].StartTime * 10000))).TotalSeconds);
        float Timeleft = 60 * BoxPanel.freeBoxCountDown - logouttime;
        BoxTime btime = showtime.GetComponent<BoxTime>();
        btime.InitTimeWord();
        // A null Boxlist[1] leaves this default, so the pop-up shows the Empty button.
        Boxstate bstate = Boxstate.unlocking;
        // logouttime above reads Boxlist[1].StartTime only when the entry is not null.
        if (Static.Shop.Boxlist[1] == null)
        {
            Debug.Log("免费宝箱未空");
        }
        else
        {
            // A StartTime of 0 means the free box can be opened right away.
            if (Static.Shop.Boxlist[1].StartTime == 0)
            {
                bstate = Boxstate.unlocked;
                btime.Word.text = "00:00:00";
            }
            else if (Timeleft > 0)
            {
                // Still counting down: BoxTime receives the remaining seconds and is set running.
                bstate = Boxstate.unlocking;
                btime.AllTime = Timeleft;
                btime.IFstarted = true;
            }
            else
            {
                bstate = Boxstate.unlocked;
                btime.AllTime = 0;
                btime.Word.text = "00:00:00";
            }
        }

        switch (bstate)
        {
            case Boxstate.locked:
                Debug.Log("免费宝箱状态判断失误");
                break;
            case Boxstate.unlocking:
                Openway.gameObject.SetActive(true);
                Empty.gameObject.SetActive(true);
                Empty.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Empty");
                break;
            case Boxstate.unlocked:
                Open.gameObject.SetActive(true);
                break;
            case Boxstate.Empty:
                Debug.Log("免费宝箱状态判断失误");
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Builds the hero box view from Boxlist[2], where Cost is used as a win counter toward 10
    /// rather than a price.
    /// </summary>
    void SetHeroContent() {
        DetailBox.image.GetComponent<RectTransform>().sizeDelta = new Vector2(260, 260);
        Detailinfo.transform.Find("Win").gameObject.SetActive(false);
        Detailinfo.transform.Find("Free").gameObject.SetActive(false);
        Detailname.text = Multilingual.GetLanguage("Box_Heroname");
        Openway.text = Multilingual.GetLanguage("Box_Hero_Got");
        DetailBox.image.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "Treasure_Hero") as Sprite;

        Text info = Detailinfo.transform.Find("Hero").GetComponent<Text>();
        info.gameObject.SetActive(true);

        Boxstate cst = Boxstate.locked;
        // Cost 0 to 9 shows progress such as "7/10"; 10 or more can be opened; a negative value
        // marks the box as already opened, shown as a full 10/10 with the opened label.
        if (Static.Shop.Boxlist[2].Cost >= 0 && Static.Shop.Boxlist[2].Cost < 10)
        {
            cst = Boxstate.unlocking;
            info.text = Static.Shop.Boxlist[2].Cost + "/10 " + Multilingual.GetLanguage("Box_Wins");
        }
        else if (Static.Shop.Boxlist[2].Cost >= 10)
        {
            cst = Boxstate.unlocked;
            info.text = "10/10 " + Multilingual.GetLanguage("Box_Wins");
        }
        else if (Static.Shop.Boxlist[2].Cost < 0)
        {
            cst = Boxstate.Empty;
            info.text = "10/10 " + Multilingual.GetLanguage("Box_Wins");
        }
        Openway.gameObject.SetActive(true);
        switch (cst)
        {
            case Boxstate.locked:
                Empty.gameObject.SetActive(true);
                Empty.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Heroopened");
                break;
            case Boxstate.unlocking:
                Empty.gameObject.SetActive(true);
                Empty.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Empty");
                break;
            case Boxstate.unlocked:
                Open.gameObject.SetActive(true);
                break;
            case Boxstate.Empty:
                Empty.gameObject.SetActive(true);
                Empty.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Heroopened");
                break;
            default:
                break;
        }
        Debug.LogError(cst);
    }
    /// <summary>
    /// Builds a win box view for slots 2 to 5 from Boxlist[Showingnumber + 1]; its unlock time is
    /// BoxLevel minutes.
    /// </summary>
    void SetWinContent() {
        Detailname.text = Multilingual.GetLanguage("Box_Win");
        Openway.text = Multilingual.GetLanguage("Box_Get");
        Detailinfo.transform.Find("Hero").gameObject.SetActive(false);
        Detailinfo.transform.Find("Free").gameObject.SetActive(false);
        Text showtime = Detailinfo.transform.Find("Win").GetComponent<Text>();
        showtime.gameObject.SetActive(true);
        float Showingcost = -1;
        BoxTime btime = showtime.GetComponent<BoxTime>();
        btime.InitTimeWord();
        Boxstate cst = Boxstate.Empty;
        // Makes sure the index exists: slot 3 reads index 4, so Count must be at least 5. A
        // shorter list shows the slot as empty.
        if (Static.Shop.Boxlist.Count >= Showingnumber + 2)
        {
            if (Static.Shop.Boxlist[Showingnumber + 1] == null)
            {
                cst = Boxstate.Empty;
                btime.Word.text = string.Empty;
                Detailname.text = Multilingual.GetLanguage("Box_Win");
            }
            else
            {
                DetailBox.gameObject.SetActive(true);
                float logouttime = (float)((XTime.Now - (new DateTime(1970, 1, 1, 8, 0, 0) + new TimeSpan(Static.Shop.Boxlist[Showingnumber + 1].StartTime * 10000))).TotalSeconds);
                // BoxID minus 2 picks the sprite and the name key, e.g. BoxID 4 gives
                // "Treasure_02" and "Box_Name2".
                int bindgint = Static.Shop.Boxlist[Showingnumber + 1].BoxID - 2;
                // Seconds left: BoxLevel × 60 minus the seconds elapsed since StartTime. Example:
                // BoxLevel 3 with 60 s elapsed leaves 120 s.
                Showingcost = Static.Shop.Boxlist[Showingnumber + 1].BoxLevel * 60 - logouttime;
                DetailBox.image.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "Treasure_0" + bindgint) as Sprite;
                Detailname.text = Multilingual.GetLanguage("Box_Name" + bindgint);
                // StartTime 0 means unlocking has not begun, so the full duration is shown with
                // the timer stopped.
                if (Static.Shop.Boxlist[Showingnumber + 1].StartTime == 0)
                {
                    cst = Boxstate.locked;
                    btime.AllTime = Static.Shop.Boxlist[Showingnumber + 1].BoxLevel * 60;
                    btime.IFstarted = false;
                }
                else if (Static.Shop.Boxlist[Showingnumber + 1].StartTime > 0)
                {
                    if (Showingcost > 0)
                    {
                        btime.AllTime = Showingcost;
                        btime.IFstarted = true;
                        cst = Boxstate.unlocking;
                    }
                    else
                    {
                        // Time already ran out, so the timer shows zero and the box can be opened.
                        btime.AllTime = 0;
                        btime.IFstarted = true;
                        cst = Boxstate.unlocked;
                    }  
                }
                else
                {
                    // A negative StartTime leaves cst at its initial Empty value.
                    Debug.Log("本地宝箱数据错误");
                }

            }
        }
        else
        {
            cst = Boxstate.Empty;
        }
       
        // Default icon size; only the Empty case below enlarges it, to show the generic win box
        // image.
        DetailBox.image.GetComponent<RectTransform>().sizeDelta = new Vector2(260, 260);
        switch (cst)
        {
            case Boxstate.locked:
                showtime.transform.Find("Watch").GetComponent<Image>().gameObject.SetActive(false);
                showtime.transform.Find("Lock").GetComponent<Image>().gameObject.SetActive(true);
                Unlock.gameObject.SetActive(true);
                break;
            case Boxstate.unlocking:
                showtime.transform.Find("Watch").GetComponent<Image>().gameObject.SetActive(true);
                showtime.transform.Find("Lock").GetComponent<Image>().gameObject.SetActive(false);
                SkipAD.gameObject.SetActive(true);
                Skipcoin.gameObject.SetActive(true);
                Skipcoin.transform.Find("Image/Text").GetComponent<Text>().text = Static.Shop.Boxlist[Showingnumber + 1].Cost.ToString();
                break;
            case Boxstate.unlocked:
                showtime.transform.Find("Watch").GetComponent<Image>().gameObject.SetActive(true);
                showtime.transform.Find("Lock").GetComponent<Image>().gameObject.SetActive(false);
                Open.gameObject.SetActive(true);
                break;
            case Boxstate.Empty:
                // The time text is hidden first, but its Watch and Lock children are still found
                // and switched off, because Find also works on inactive objects.
                showtime.transform.gameObject.SetActive(false);
                showtime.transform.Find("Watch").GetComponent<Image>().gameObject.SetActive(false);
                showtime.transform.Find("Lock").GetComponent<Image>().gameObject.SetActive(false);
                DetailBox.image.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "shenglibaoxiang") as Sprite;
                DetailBox.image.GetComponent<RectTransform>().sizeDelta = new Vector2(310, 310);
                Openway.gameObject.SetActive(true);
                Openway.text = Multilingual.GetLanguage("Box_Get");
                Empty.gameObject.SetActive(true);
                Empty.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Empty");
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 是否开启任何胜场宝箱
    /// </summary>
    /// <returns>true 已有宝箱开启/ false 没有任何已开启宝箱</returns>
    bool WinBoxIsUnlocking() {
        // Indexes 3 to 6 are the win slots. Any StartTime above zero counts, including a box whose
        // countdown has finished but that has not been opened yet, so only one win box can be
        // started at a time.
        for (int i = 3; i <= 6; i++) {
            if (Static.Shop.Boxlist.Count > i)
            {
                if (Static.Shop.Boxlist[i]!=null)
                {
                    if (Static.Shop.Boxlist[i].StartTime > 0)
                    {
                        return true;
                    }
                }
               
            }
            
        }
        return false;
    }
    #endregion
#region ButtonOnclick
    public void HideDetail()
    {
        // Zero scale on the backdrop hides the whole pop-up without deactivating it.
        transform.parent.localScale = Vector3.zero;
        CloseDetail();
    }

    void ClickUnlock() {
        // Only win slots can be unlocked by time. The cover appears before the request, and
        // StartUnlock hides it again once the server replies.
        if (Showingnumber <= 5 && Showingnumber >= 2)
        {
            if (WinBoxIsUnlocking()) {
                TipPanel.TipItemShow(Multilingual.GetLanguage("Box_CantUnlock_Tips"));
            } else {
                BoxPanel.Instance.Showcover();
                BoxControl(DataServerMessage.BoxRequestCode.Box_Start, Showingnumber + 1);
                //开始解锁时清理红点
                BoxPanel.Instance.ClearRedPoints();
            }
        }
        else
        {
            Debug.LogError("宝箱编号错误" + Showingnumber);
        }
    }
    /// <summary>
    /// 解锁宝箱协议返回后
    /// </summary>
    public void StartUnlock()
    {
        // Starts the full BoxLevel countdown from the local data instead of reading back a server
        // time, then swaps the Unlock button for the two skip buttons.
        BoxPanel.Instance.Hidecover();
        SoundManager.instance.Play("boxUnlock_start");
        Text showtime = Detailinfo.transform.Find("Win").GetComponent<Text>();
        showtime.gameObject.SetActive(true);
        BoxTime btime = showtime.GetComponent<BoxTime>();
        btime.InitTimeWord();
        btime.AllTime = Static.Shop.Boxlist[Showingnumber + 1].BoxLevel * 60;
        btime.IFstarted = true;
        Unlock.gameObject.SetActive(false);
        Skipcoin.gameObject.SetActive(true);
        Skipcoin.transform.Find("Image/Text").GetComponent<Text>().text = Static.Shop.Boxlist[Showingnumber + 1].Cost.ToString();
        SkipAD.gameObject.SetActive(true);

        showtime.transform.Find("Lock").GetComponent<Image>().gameObject.SetActive(false);
        showtime.transform.Find("Watch").GetComponent<Image>().gameObject.SetActive(true);
    }

    /// <summary>
    /// Leaves Open as the only action button, whatever was showing before.
    /// </summary>
    public void CountDownOver() {
        Empty.gameObject.SetActive(false);
        Unlock.gameObject.SetActive(false);
        Skipcoin.gameObject.SetActive(false);
        SkipAD.gameObject.SetActive(false);
        Open.gameObject.SetActive(true);
    }

    void ClickSkipAD()
    {
        SoundManager.instance.Play("btn-sure");
        // Only win slots can be skipped by ad; the reward request goes out from OnRewardFinished
        // once playback ends.
        if (Showingnumber <= 5 && Showingnumber >= 2)
        {
            AdvertisementManager.Instance.Play(AdvertisementManager.AdvertisementType.BoxOpen);
        }
        else
        {

        }
    }
    /// <summary>
    /// Uses Showingnumber at the moment the ad ends, so the reward goes to the slot shown then.
    /// </summary>
    void OnRewardFinished()
    {
        BoxPanel.Instance.Showcover();
        BoxControl(DataServerMessage.BoxRequestCode.Box_AdOpen, Showingnumber + 1);
    }
    void ClickSkipRuby()
    {
        SoundManager.instance.Play("btn-sure");
        if (Showingnumber <= 5 && Showingnumber >= 2)
        {
            // The Ruby cost is Boxlist[Showingnumber + 1].Cost; it is taken from the local
            // balance, and the top bar is updated before the open request is sent.
            if (Static.Player.Ruby < Static.Shop.Boxlist[Showingnumber + 1].Cost)
            {
                TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Ruby_NotEnouth"));
                return;
            }
            Static.Player.Ruby -= Static.Shop.Boxlist[Showingnumber + 1].Cost;
            UIRoot.Instance.OnChangeRuby(Static.Player.Ruby);
            Debug.Log(Showingnumber + 1);
            BoxPanel.Instance.Showcover();
            BoxControl(DataServerMessage.BoxRequestCode.Box_GoldOpen, Showingnumber + 1);
        }
        else
        {

            Debug.LogError("宝箱编号错误" + Showingnumber);
        }
    }
    void ClickOpen()
    {
        SoundManager.instance.Play("btn-sure");
        // Accepts every slot, including free (index 1) and hero (index 2). HideDetail below runs
        // even when the slot is rejected.
        if (Showingnumber <= 5 && Showingnumber >= 0)
        {
            if (Showingnumber == 1)
            {
                //把要打开英雄宝箱的开启时间修改为现在（防止进入宝箱界面后停留在宝箱界面）
                Static.Shop.Boxlist[2].StartTime = (long)(XTime.Now - new DateTime(1970, 1, 1, 8, 0, 0)).TotalSeconds*1000;
                Debug.LogError(Static.Shop.Boxlist[2].StartTime);
            }
            BoxPanel.Instance.Showcover();
            BoxControl(DataServerMessage.BoxRequestCode.Box_TimeOpen, Showingnumber + 1);
        }
        else
        {
            Debug.LogError("宝箱编号错误" + Showingnumber);
        }
        HideDetail();
    }
    /// <summary>
    /// Resets the info sections and buttons before the panel refresh. Empty is left as it is here;
    /// ShowUp hides it the next time the pop-up opens.
    /// </summary>
    void CloseDetail()
    {
        Detailinfo.transform.Find("Win").gameObject.SetActive(false);
        Detailinfo.transform.Find("Hero").gameObject.SetActive(false);
        Detailinfo.transform.Find("Free").gameObject.SetActive(false);
        Open.gameObject.SetActive(false);
        SkipAD.gameObject.SetActive(false);
        Skipcoin.gameObject.SetActive(false);
        Unlock.gameObject.SetActive(false);
        Openway.gameObject.SetActive(true);

        panel.SetContent();
    }
    #endregion

    #region request
    /// <summary>
    /// Static, so it can be called without a pop-up instance. It returns right after sending, and
    /// any response is handled elsewhere.
    /// </summary>
    public static void BoxControl(DataServerMessage.BoxRequestCode control, int boxID)
    {
        Request re = new Request();
        BoxRequest br = new BoxRequest();

        br.Code = control;
        // The box index travels as UTF-8 decimal text, e.g. 4 becomes the single byte for "4".
        br.Bytes = System.Text.Encoding.UTF8.GetBytes(boxID + string.Empty);
        re.RequestCode = DataServerMessage.RequestCode.BoxControl;
        // The BoxRequest is serialized into the outer Request payload, and the whole Request is
        // then encoded for DataClient.
        re.Requestbys = Define.DataZip.Serialize<BoxRequest>(br);

        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(re));
    }
   #endregion

    /// <summary>
    /// Chooses the warning key from the delegate's method name. This works because the buttons pass
    /// ClickOpen, ClickSkipRuby and ClickSkipAD as method groups. Any other name keeps the previous
    /// tips value.
    /// </summary>
    void ShowFullTips(System.Action action)
    {
        checkCallBack = action;
        switch (action.Method.Name)
        {
            case "ClickOpen":
                tips = "Box_Open_Warning";
                break;
            case "ClickSkipRuby":
                tips = "Box_Coinskip_Warning";
                break;
            case "ClickSkipAD":
                tips = "Box_ADskip_Warning";
                break;
        }
        CheckFull();
    }

    /// <summary>
    /// Re-enters itself through the second tip panel's button. Each call shows at most one pending
    /// warning (weapons first, then titles); once none is left, it shows the final warning, whose
    /// confirmation runs the stored action. If no warning applies at all, the action runs at once
    /// without a prompt.
    /// </summary>
    void CheckFull()
    {
        if (Static.Player.AnyHeroWeaponIsFull() && !weaponFullSureFlag)
        {
            TipPanel.TipPanel2Show(Multilingual.GetLanguage("Shop_Weaponfull_Warning"));
            weaponFullSureFlag = true;
            TipPanel.SetTipPanel2ButtonEvent(CheckFull);
            sure = true;
        }
        else if (Static.Player.TitleIsFull() && !titleFullSureFlag)
        {
            TipPanel.TipPanel2Show(Multilingual.GetLanguage("Shop_Titlefull_Warning2"));
            titleFullSureFlag = true;
            TipPanel.SetTipPanel2ButtonEvent(CheckFull);
            sure = true;
        }
        else if (sure)
        {
            // Clears the flags here so the next button press starts a fresh check sequence.
            TipPanel.TipPanelShow(Multilingual.GetLanguage(tips), checkCallBack, null);
            sure = false;
            weaponFullSureFlag = false;
            titleFullSureFlag = false;
        }
        else
        {
            checkCallBack();
        }
    }
}
