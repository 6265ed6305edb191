/*
 * Runs the award scene's on-screen interface. Update counts down a 300-second match clock and a
 * 900-second refresh cooldown, one step per second. When the match clock reaches zero it ends the
 * match through AwardManager.GameEnd, and when the cooldown reaches zero it re-enables the refresh
 * button. ShowAward fills one of three award slots in both the in-game bar and the result screen,
 * and ShowGameEnd lays out the result screen. The cooldown survives restarts through the
 * PlayerPrefs key "AwardRTime", which RTimeStart writes and CheckRefresh reads in Start. Refresh
 * and reload each play an ad first; after a refresh ad, Update polls AwardManager.propList and
 * finishes through RefreshOver.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class AwardUI : MonoBehaviour
{
    public AwardManager aM;
    public LocalPlayer player;
    public GameObject reloadCover,refreshCover,loadCover;
    /// <summary>
    /// These latches make the end-of-match and end-of-cooldown calls in Update fire once per
    /// countdown. RTimeEnd re-arms refreshOnce, while nothing here sets gameOnce back to true.
    /// </summary>
    private bool gameOnce = true,refreshOnce = true;
    private ParticleSystem loadVFX;
    public Smooth black;
    public Button moveBtn;
    public Sprite[] moveSprs;
    public GameObject talkBoxP;
    /// <summary>
    /// Holds the last speech bubble shown on the left. While it is set, ShowTalk ignores further
    /// left-side requests, so only one left bubble exists at a time.
    /// </summary>
    private TalkBox talkBoxSL;
    public Transform uIBox;
    /// <summary>
    /// Collects Time.deltaTime. Update runs the clock logic once it passes one second and then
    /// resets it to zero.
    /// </summary>
    private float timer;

    #region 对局时间

    /// <summary>
    /// Match seconds remaining, shown as minutes and seconds by timeFormat; for example, 300
    /// displays 05:00.
    /// </summary>
    private int curGTime;
    public Text gTimeText;

    #endregion

    #region 刷新时间

    public Button refreshBtn;
    [HideInInspector]
    public System.DateTime refreshDate;

    /// <summary>
    /// Full cooldown length in seconds, set to 900 in Awake. curRTime is the part still left, and
    /// both are shown through timeFormat2.
    /// </summary>
    private int rTime;
    private int curRTime;
    public Text rTimeText;

    /// <summary>
    /// True while the cooldown is counting. RTimeStart sets it and RTimeEnd clears it.
    /// </summary>
    bool rTiming;
    /// <summary>
    /// True from AfterAdRefresh until RefreshOver, while Update waits for AwardManager.propList.
    /// </summary>
    bool refreshing;

    #endregion

    //展示的奖品
    public Image[] getSprs, getLvs, getRanks;
    /// <summary>
    /// One effect per award slot, played by ShowAward when showVFX is true. Like getSprs, getLvs
    /// and getRanks, it is indexed 0 to 2 by ShowAward's index argument; the result arrays below
    /// mirror these slots on the result screen.
    /// </summary>
    public ParticleSystem[] getVFXs;
    [HideInInspector]
    public List<int> awardIds;
    /// <summary>
    /// Read but not changed in this class. ShowAward ignores calls once it exceeds 3 and schedules
    /// the match end at exactly 3. ShowReload refuses at 3 or more, ShowGameEnd lays out result
    /// slots by it, and refreshAward resets it to 0.
    /// </summary>
    [HideInInspector]
    public int awardIndex;

    #region 结算界面

    /// <summary>
    /// Result screen, activated by ShowGameEnd. coverCanvas2 is a second overlay toggled by
    /// NextBtnUp and CancelBtnUp.
    /// </summary>
    public Canvas coverCanvas1;

    public ParticleSystem winVFX;

    public Image[] resultSprs,resultLvs,resultRanks;
    public Text[] resultTexts;
    public Text playName;
    public Text goldNum,fameNum;

    /// <summary>
    /// Per-weapon result rows. ShowGameEnd walks weaponImage.Length entries, so the fill and text
    /// arrays and the data arrays passed to it need at least that many.
    /// </summary>
    public Image[] weaponImage;
    public Image[] weaponFill, weaponFill2;
    public Text[] weaponText;

    public Canvas coverCanvas2;

    #endregion
    /// <summary>
    /// Tint for an award's level image, chosen by ShowAward's colorIndex 0 to 5; -1 makes the image
    /// transparent instead.
    /// </summary>
    [HideInInspector]
    public Color[] lvColor = new Color[6];

    private void Awake()
    {
        // The load effect is taken from loadCover's first child, so that child must carry a
        // ParticleSystem.
        loadVFX = loadCover.transform.GetChild(0).GetComponent<ParticleSystem>();
        //15min就能刷新
        curGTime = 300;
        // Each refresh cooldown lasts 900 seconds, which timeFormat2 shows as 00:15:00.
        rTime = 900;
        timer = 0;

        awardIds = new List<int>();

        lvColor[0] = new Color(1, 1, 1, 1);
        lvColor[1] = new Color(0.137f, 0.6f, 0, 1);
        lvColor[2] = new Color(0, 0.514f, 0.992f, 1);
        lvColor[3] = new Color(0.769f, 0, 0.988f, 1);
        lvColor[4] = new Color(1, 0.506f, 0.067f, 1);
        lvColor[5] = new Color(0.898f, 0.255f, 0.102f, 1);
    }



    private void Start()
    {
        //刷新计时
        gTimeText.text = timeFormat(curGTime);
        rTimeText.text = timeFormat2(rTime);
        playName.text = FightManager.playName;

        // Restores the cooldown from the saved start time before the first tick, so the refresh
        // button is in the right state from the first frame.
        CheckRefresh();

        // Starts with all three slots blank and their level images hidden.
        ClearAwardBar();

        black.Start_();
    }

    private void Update()
    {

        timer += Time.deltaTime;

        // Ticks once per second of accumulated frame time. Resetting to zero instead of
        // subtracting one drops the part over a second, so each tick takes slightly longer than
        // one second.
        if (timer > 1)
        {
            //游戏时间
            curGTime--;
            // Clamped so the display stays at 00:00 after the match clock runs out.
            if (curGTime < 0)
                curGTime = 0;
            gTimeText.text = timeFormat(curGTime);

            if (curGTime <= 0 && gameOnce)
            {
                // Freezes the player before GameEnd so no move or shot starts behind the result
                // screen. gameOnce keeps this from repeating on every later tick.
                gameOnce = false;

                //游戏计时结束，进入结算界面，界面成功显示后才刷新计时
                player.able = false;
                player.moving = false;
                player.curSpeed = 0;

                aM.GameEnd();
            }

            //刷新时间
            if (rTiming)
            {
                curRTime--;
                if (curRTime < 0)
                    curRTime = 0;
                rTimeText.text = timeFormat2(curRTime);

                if (curRTime <= 0 && refreshOnce)
                {
                    // At zero, RTimeEnd shows the full 00:15:00 again and enables the refresh
                    // button. curRTime stays at 0 until RTimeStart sets a new value.
                    refreshOnce = false;

                    //刷新计时结束
                    RTimeEnd();
                    curRTime = 0;
                }
            }

            timer = 0;
        }

        // Checked every frame rather than only on ticks, so the refresh finishes on the first
        // frame AwardManager.propList is non-null. RefreshOver clears refreshing, so this runs
        // once per refresh.
        if (refreshing && AwardManager.propList != null)
        {
            //请求奖励成功，计时正常结束
            RefreshOver();
        }
    }

    /// <summary>
    /// moveSprs[0] is shown for up and moveSprs[1] otherwise. LocalPlayer passes true when the
    /// tower turns at the bottom bound and false at the top.
    /// </summary>
    public void SetMoveIcon(bool up)
    {
        Image icon = moveBtn.transform.GetChild(0).GetComponent<Image>();
        if (up)
        {
            icon.sprite = moveSprs[0];
        }
        else
        {
            icon.sprite = moveSprs[1];
        }
    }

    /// <summary>
    /// Only one left bubble is kept; right bubbles are not tracked, so several can exist at once.
    /// </summary>
    public void ShowTalk(bool left, string words, Transform parent)
    {
        if (left && talkBoxSL != null)
            return;

        //判断在左右
        float factor = 0.8f;
        // left=true gives the offset (0.8, 2.2, 0) and left=false gives (-0.8, 2.2, 0) from the
        // parent's position.
        factor = left ? factor : -factor;

        Vector3 offset = new Vector3(factor, 2.2f, 0);

        TalkBox talkBox = SceneUI<TalkBox>(talkBoxP, parent, offset);

        talkBox.left = left;
        talkBox.words = words;
        talkBox.parent = parent;
        talkBox.offset = offset;

        if (left)
        {
            talkBoxSL = talkBox;
        }
    }

    /// <summary>
    /// Spawns the prefab in world space at parent.position + offset and moves it under uIBox.
    /// SetParent keeps the world position and scale by adjusting local values, so localScale is set
    /// back to 1 to take on uIBox's scale. Returns the spawned object's component of type T.
    /// </summary>
    public T SceneUI<T>(GameObject prefab, Transform parent, Vector3 offset)
    {
        GameObject sceneUI = Instantiate(prefab, parent.position + offset, Quaternion.identity);
        sceneUI.transform.SetParent(uIBox);
        sceneUI.transform.localScale = new Vector3(1, 1, 1);
        T UI = sceneUI.GetComponent<T>();

        return UI;
    }

    #region 刷新计时功能实现

    //格式化时间
    private string timeFormat(int time)
    {
        // Minutes and seconds, each two digits: 75 gives 01:15 and 300 gives 05:00.
        return numFormat(time / 60) + ":" + numFormat(time % 60);
    }

    private string timeFormat2(int time)
    {
        // Same as timeFormat with a fixed 00 hour field: 900 gives 00:15:00 and 600 gives
        // 00:10:00.
        return "00:" + numFormat(time / 60) + ":" + numFormat(time % 60);
    }

    private string numFormat(int num)
    {
        string str = string.Empty;

        // Pads one-digit values with a leading zero: 7 gives 07, while 12 stays 12.
        if (num < 10)
        {
            str = "0" + num;
        }
        else
        {
            str = string.Empty + num;
        }

        return str;
    }
    #endregion

    #region 奖品界面（可刷新3个）
    public void ShowAward(int index, Award award, int spriteIndex, int para, int colorIndex, int rank, string name, bool showVFX)
    {
        // Calls past the third award are ignored. The call at exactly 3 still fills its slot, but
        // also shows the closing bubble and ends the match 1.6 s later.
        if (awardIndex > 3)
            return;
        if (awardIndex == 3)
        {//刷新跑完
            ShowTalk(true, "呼...结束了！", player.transform);

            StartCoroutine(ToDo('E', 1.6f));

        }
        // The effect plays before the range checks below, so it plays even when a check rejects
        // the award.
        if (showVFX)
            getVFXs[index].Play();

        switch (award)
        {
            case Award.Box:
                // Each award type checks spriteIndex against a fixed range before indexing: boxes
                // 0-2, towers 0-31, skins 0-55, weapons 0-49 and props 0-6. An out-of-range index
                // logs an error and returns, leaving the slot and its colour unchanged.
                if (spriteIndex >= 3 || spriteIndex < 0)
                {
                    Debug.LogError("UI: Box index is out of range! index:" + spriteIndex);
                    return;
                }
                getSprs[index].sprite = aM.p.boxSprs[spriteIndex];
                resultSprs[index].sprite = aM.p.boxSprs[spriteIndex];
                // The box label comes from a fixed three-entry list indexed by spriteIndex, not
                // from the name argument.
                string[] boxStr = new string[] { "普通胜利补给箱", "精良胜利补给箱", "优质胜利补给箱" };
                resultTexts[index].text = boxStr[spriteIndex];

                break;
            case Award.Tower:
                if (spriteIndex >= 32 || spriteIndex < 0)
                {
                    Debug.LogError("UI:Tower index is out of range! index:" + spriteIndex);
                    return;
                }
                getSprs[index].sprite = aM.p.towerSprs[spriteIndex];
                resultSprs[index].sprite = aM.p.towerSprs[spriteIndex];
                resultTexts[index].text = name;
                break;
            case Award.Skin:
                if (spriteIndex >= 56 || spriteIndex < 0)
                {
                    Debug.LogError("UI:Skin index is out of range! index:" + spriteIndex);
                    return;
                }
                getSprs[index].sprite = aM.p.skinSprs[spriteIndex];
                resultSprs[index].sprite = aM.p.skinSprs[spriteIndex];
                resultTexts[index].text = name;

                break;
            case Award.Weapon:
                if (spriteIndex >= 50 || spriteIndex < 0)
                {
                    Debug.LogError("UI:Weapon index is out of range! index:" + spriteIndex);
                    return;
                }
                else if (para >= 3 || para < 0)
                {
                    Debug.LogError("UI:Weapon star is out of range! star:" + para);
                    break;
                }
                else if (rank >= 10 || rank < 0)
                {
                    Debug.LogError("UI:Weapon rank is out of range! rank:" + rank);
                    break;
                }
                getSprs[index].sprite = aM.p.weaponSprs[spriteIndex];
                getLvs[index].sprite = aM.p.starSprs[para];
                getRanks[index].sprite = aM.p.rankSprs[rank];

                resultSprs[index].sprite = aM.p.weaponSprs[spriteIndex];
                resultLvs[index].sprite = aM.p.starSprs[para];
                resultRanks[index].sprite = aM.p.rankSprs[rank];
                resultTexts[index].text = name;
                break;
            case Award.Prop:
                if (spriteIndex >= 7 || spriteIndex < 0)
                {
                    Debug.LogError("UI:Prop index is out of range! index:" + spriteIndex);
                    return;
                }
                getSprs[index].sprite = aM.p.propSprs[spriteIndex];
                resultSprs[index].sprite = aM.p.propSprs[spriteIndex];
                // Prop labels come from a fixed seven-entry list indexed by spriteIndex, not from
                // the name argument.
                string[] propStr = new string[] { "超能魔方", "增强芯片", "重置晶体", "魔法石", "液态金属小", "液态金属中", "液态金属大" };
                resultTexts[index].text =propStr[spriteIndex];
                break;
            case Award.Energy:
                getSprs[index].sprite = aM.p.energySpr;
                resultSprs[index].sprite = aM.p.energySpr;
                resultTexts[index].text = "电池";
                break;
            // For coins and rubies, para is the amount appended after ×; for example, para 50 adds
            // ×50 to the label.
            case Award.Coin:
                getSprs[index].sprite = aM.p.coinSpr;
                resultSprs[index].sprite = aM.p.coinSpr;
                resultTexts[index].text = "金币×" + para;
                break;
            case Award.Ruby:
                getSprs[index].sprite = aM.p.rubySpr;
                resultSprs[index].sprite = aM.p.rubySpr;
                resultTexts[index].text = "红宝石×" + para;
                break;
            // Blank slot used by ClearAwardBar: the sprite and rank images get nullSpr and the
            // text is emptied. The level image is hidden through colorIndex -1 below.
            case Award.Null:
                getSprs[index].sprite = aM.p.nullSpr;
                getRanks[index].sprite = aM.p.nullSpr;
                resultSprs[index].sprite = aM.p.nullSpr;
                resultRanks[index].sprite = aM.p.nullSpr;
                resultTexts[index].text = string.Empty;
                break;
        }

        // colorIndex -1 hides the level image with zero alpha, and 0 to 5 picks from lvColor. Any
        // other value logs an error and leaves the colour as it was.
        if (colorIndex == -1)
        {
            getLvs[index].color = new Color(1, 1, 1, 0);
            resultLvs[index].color = new Color(1, 1, 1, 0);
        }
        else
        {
            if (colorIndex >= 6 || colorIndex < 0)
            {
                Debug.LogError("UI:Color index is out of range! colorIndex:" + colorIndex);
                return;
            }
            getLvs[index].color = lvColor[colorIndex];
            resultLvs[index].color = lvColor[colorIndex];
        }

    }

    public void ClearAwardBar()
    {
        // Blanks slots 0 to 2 with Award.Null, no effect and colorIndex -1. refreshAward calls it
        // before the new awards are shown.
        for (int i = 0; i < 3; i++)
        {
            ShowAward(i, Award.Null, -1, -1, -1, -1, string.Empty, false);
        }
    }
    #endregion

    #region 游戏结算界面
    public void ShowGameEnd(int boxLv, int gold, int fame, int[] weaponIds, int[] weaponExps, int[] weaponMaxExps, int[] weaponlastExps)
    {
        // Shows the result canvas and plays the win effect together with the AudioSource on the
        // same object.
        coverCanvas1.gameObject.SetActive(true);
        winVFX.Play();
        winVFX.GetComponent<AudioSource>().Play();
        // With one award, the first result slot is centred at (0, 130); with two, they sit at x =
        // -110 and x = 110. Other counts keep the layout set in the scene.
        if (awardIndex == 1)
        {
            resultSprs[0].rectTransform.anchoredPosition = new Vector2(0, 130);
        }
        else if (awardIndex == 2)
        {
            resultSprs[0].rectTransform.anchoredPosition = new Vector2(-110, 130);
            resultSprs[1].rectTransform.anchoredPosition = new Vector2(110, 130);
        }

        goldNum.text = "+" + gold;
        fameNum.text = "+" + fame;

        // Each row maps the weapon id to its sprite index. weaponFill is set to (last + gained) /
        // max and weaponFill2 to last / max, so the gap between them shows this match's gain; for
        // example, last 40, gained 20 and max 100 give 0.6 and 0.4.
        for (int i = 0; i < weaponImage.Length; i++)
        {
            int weaponId = weaponIds[i];
            int weaponInd = aM.p.getIndexById(aM.p.weaponIds, weaponId);

            weaponImage[i].sprite = aM.p.weaponSprs[weaponInd];
            weaponFill[i].fillAmount = (float)(weaponlastExps[i] + weaponExps[i]) / weaponMaxExps[i];
            weaponFill2[i].fillAmount = (float)weaponlastExps[i] / weaponMaxExps[i];
            weaponText[i].text = "武器经验+" + weaponExps[i];
        }
    }
    #endregion

    /// <summary>
    /// Waits waitTime seconds, then acts on mark: 'E' ends the match, 'R' opens the reload prompt
    /// and 'T' shows the opening left bubble. Other characters do nothing. It only runs when
    /// started with StartCoroutine, as LocalPlayer and ShowAward do.
    /// </summary>
    public IEnumerator ToDo(char mark, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        switch (mark)
        {
            case 'E':
                aM.GameEnd();
                break;
            case 'R':
                ShowReload();
                break;
            case 'T':
                ShowTalk(true, "致富靠自己，枪枪吸欧气！", player.transform);
                break;
        }
    }

    #region 刷新相关
    /// <summary>
    /// Starts the cooldown with time seconds left, disables the refresh button and saves when this
    /// cooldown began. The saved instant is now plus (time - rTime) seconds: with 600 left, 300
    /// have passed, so it saves now minus 300 s and CheckRefresh later finds the same elapsed time.
    /// </summary>
    public void RTimeStart(int time)
    {
        curRTime = time;
        rTiming = true;

        refreshBtn.interactable = false;

        //存储刷新开始的时间
        PlayerPrefs.SetString("AwardRTime", XTime.Now.AddSeconds(time - rTime).ToString());
    }

    /// <summary>
    /// Also called from CheckRefresh when the saved cooldown has already run out.
    /// </summary>
    public void RTimeEnd()
    {
        //显示刷新时间
        rTimeText.text = timeFormat2(rTime);
        //计时结束
        rTiming = false;
        //计时结束可刷新
        refreshOnce = true;

        //刷新按钮有效
        refreshBtn.interactable = true;
    }

    /// <summary>
    /// Rebuilds the cooldown from the saved start time. If the whole elapsed seconds reach rTime,
    /// the cooldown ends at once; otherwise RTimeStart resumes with the rest. For example, a start
    /// 5 minutes ago gives pass 300 and 600 s left.
    /// </summary>
    public void CheckRefresh()
    {
        //存储的很久之前的时间
        string preRfTime = PlayerPrefs.GetString("AwardRTime");
        DateTime preTime;
        // With no saved value yet, the start time is taken as DateTime.Now.
        if (preRfTime == string.Empty)
        {
            preTime = DateTime.Now;
        }
        else
        {
            preTime = DateTime.Parse(preRfTime);
        }

        //计算时间差
        TimeSpan ts = XTime.Now - preTime;
        // TimeSpan ticks are 100 ns, so dividing by 10,000,000 gives whole seconds with the
        // fraction dropped.
        int pass = (int)(ts.Ticks / 10000000);

        //超过刷新时间时
        bool over = pass >= rTime;
        if (over)
        {
            RTimeEnd();
        }
        else
        {
            //剩余刷新时间
            int last = rTime - pass;
            RTimeStart(last);
        }
    }
    #endregion

    #region 刷新奖品

    /// <summary>
    /// Counters and the box flag are reset and the cooldown restarted first. ClearAwardBar then
    /// blanks the slots, and only after that do AwardManager's ToAwarArray and ShowAwardArray run,
    /// so the new awards land in empty slots.
    /// </summary>
    private void refreshAward()
    {
        awardIndex = 0;
        awardIds = new List<int>();
        aM.boxSet = false;
        //重启相关
        RTimeStart(rTime);
        ClearAwardBar();
        aM.ToAwarArray();
        aM.ShowAwardArray();

        //视线角色可移动
        player.able = true;
    }
    #endregion

    #region 按键函数

    #region 上移下移
    /// <summary>
    /// Hold-to-move: pressing the button sets moving and releasing clears it. LocalPlayer eases
    /// curSpeed up or down from this flag.
    /// </summary>
    public void MoveBtnDown()
    {
        player.moving = true;
    }

    public void MoveBtnUp()
    {
        player.moving = false;
    }
    #endregion

    #region 重载相关

    //显示重载界面
    public void ShowReload()
    {
        // No reload is offered once three awards are reached. Otherwise the player is stopped
        // until the prompt is answered.
        if (awardIndex >= 3)
            return;

        player.able = false;
        player.moving = false;
        player.curSpeed = 0;

        reloadCover.SetActive(true);
    }
    //取消重载
    public void ReloadCancel()
    {
        player.able = true;

        reloadCover.SetActive(false);

        // Declining the reload ends the match 0.4 s later.
        StartCoroutine(ToDo('E', 0.4f));
    }

    //看广告确认重载
    public void ReloadBtnUp()
    {
        //看广告
        AdvertisementManager.Instance.AddOnPlayEvent(AdvertisementManager.AdvertisementType.ReLoad, () =>
        {
            //埋点(看广告前调用)
            DataServerSend.StartAd();
        });
        // Both handlers are added before Play so they are in place when the ad runs; AfterAdReload
        // runs when the ad ends.
        AdvertisementManager.Instance.AddPlayEndEvent(AdvertisementManager.AdvertisementType.ReLoad, AfterAdReload);
        AdvertisementManager.Instance.Play(AdvertisementManager.AdvertisementType.ReLoad);
    }

    /// <summary>
    /// Hides the prompt and starts the reload animation. The player stays frozen until the
    /// LocalRevolver.ReloadEnd animation event refills the clip and sets able back to true.
    /// </summary>
    public void AfterAdReload()
    {
        reloadCover.SetActive(false);

        player.hero.ToReload();
    }

    #endregion

    #region 刷新相关

    //显示刷新界面
    public void ShowRefresh()
    {
        // Freezes the player while the refresh prompt is open. RefreshCancel releases it, and so
        // does refreshAward after a refresh ad.
        player.able = false;
        player.moving = false;
        player.curSpeed = 0;

        refreshCover.SetActive(true);
    }
    //取消刷新
    public void RefreshCancel()
    {
        player.able = true;
        refreshCover.SetActive(false);
    }

    //看广告确认刷新
    public void RefreshBtnUp()
    {
        //看广告
        AdvertisementManager.Instance.AddOnPlayEvent(AdvertisementManager.AdvertisementType.SettlementGameFresh, () =>
        {
            //埋点(看广告前调用)
            DataServerSend.StartAd();
        });
        // Same pattern as ReloadBtnUp, with AfterAdRefresh as the end handler.
        AdvertisementManager.Instance.AddPlayEndEvent(AdvertisementManager.AdvertisementType.SettlementGameFresh, AfterAdRefresh);
        AdvertisementManager.Instance.Play(AdvertisementManager.AdvertisementType.SettlementGameFresh);

    }

    public void AfterAdRefresh()
    {
        refreshCover.SetActive(false);

        //获取新的奖品id
        DataServerSend.GetSettlementList(DataServerMessage.SettlementCode.Settlement_Default, null);

        //限时并显示加载界面
        refreshing = true;
        // With refreshing set, Update polls AwardManager.propList every frame. The load cover and
        // effect stay up until RefreshOver hides them.
        loadCover.SetActive(true);

        loadVFX.Play();


    }

    public void RefreshOver()
    {
        // Cleared first so Update does not call this again on the next frame.
        refreshing = false;

        refreshAward();

        //刷新奖品数组
        loadCover.SetActive(false);

        loadVFX.Stop();
    }

    #endregion

    #region 结算界面有关按钮
    public void HomeBtnUp()
    {
        // Leaves the award scene for the scene named Main.
        MySceneManager.LoadScene("Main");
    }

    public void NextBtnUp()
    {
        coverCanvas2.gameObject.SetActive(true);
    }

    public void CancelBtnUp()
    {
        // Calls Static.Match.CancelMatch before hiding the second overlay.
        Static.Match.CancelMatch();

        coverCanvas2.gameObject.SetActive(false);
    }
    #endregion
    #endregion
}
