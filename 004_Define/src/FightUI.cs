/*
 * Drives the battle screen's HUD for both sides. The left-hand widgets are filled from the local
 * player and the right-hand ones from the opponent, and most methods take a bool to pick the side.
 * Awake finds the top-bar widgets by fixed child positions and fills the localized bubble texts
 * and the state-name table. Other code pushes health, shield, energy, gold, locks and floating
 * texts in through the public methods. The button handlers go the other way: they check the able
 * flag and the local hero's state, send commands through Net_out, and bump fM.sendIndex for the
 * debug readout.
 */
using UnityEngine;
using UnityEngine.UI;

public class FightUI : MonoBehaviour
{
    /// <summary>
    /// Supplies the local player, the enemy and its data, the shared sprite tables in fM.p and the
    /// send counter shown in sendInfo.
    /// </summary>
    public FightManager fM;
    GamePlayer player;

    #region 面板
    [Header("LeftTopBar")]
    public Transform topBarL;
    Image faceL;
    Image hPL, hPSmoothL;
    Text hPRatioL, nameL;
    Image shieldL;
    Text titleL;
    Image fameL;
    [Header("RightTopBar")]
    public Transform topBarR;
    Image faceR;
    Image hPR, hPSmoothR;
    Text hPRatioR, nameR;
    Image shieldR;
    Text titleR;
    Image fameR;
    /// <summary>
    /// One transform per energy slot, filled in Awake from each top bar's fifth child. ShowEnergy
    /// toggles each slot's first-child image and plays its second- or third-child particle.
    /// </summary>
    Transform[] energiesTL = new Transform[10];
    Transform[] energiesTR = new Transform[10];
    Image[] energyBarL;
    Image[] energyBarR;
    [Header("NumText")]
    public NumText numTextP;
    public Transform numTextBox;
    [Header("TextUp")]
    public TextUp textUpP;
    public Transform followBoxL;
    public Transform followBoxR;
    [HideInInspector]
    public int upIndexL;
    [HideInInspector]
    public int upIndexR;
    [Header("Reward")]
    public RewardGold rewardGoldP;
    public Transform rewardGoldLT;
    [HideInInspector]
    public int rewardIndexL;
    public Transform rewardGoldRT;
    [HideInInspector]
    public int rewardIndexR;
    public Gold goldL;
    public Gold goldR;
    public Gold goldM;
    [Header("Button")]
    public Button moveBtn;
    public Button skillBtn;
    public Button absorbBtn;
    public SkillTimer skillTimer;
    public BtnTimer[] faceTimersL;
    public BtnTimer[] faceTimersR;
    public Transform dialogBtnBox;
    public ParticleSystem absorbPtc;
    public ParticleSystem heroAbsorbPtc;
    public Sprite[] moveSprs;
    public Sprite[] skillSprs;
    public Transform skillForbidT;
    public Transform absorbForbidT;

    [Header("Lock")]
    public GameObject lockL;
    public ParticleSystem unLockL;
    public GameObject lockR;
    public ParticleSystem unLockR;
    /// <summary>
    /// Set by SuspendLock so that the next StopLock on this side hides the lock without playing the
    /// unlock particle; ShowLock clears it.
    /// </summary>
    bool suspendLockL = false;
    bool suspendLockR = false;

    [Header("UIBox")]
    public Transform uIBox;
    [Header("TalkBox")]
    public GameObject talkBoxP;
    [Header("DialogBubble")]
    public GameObject dialogBubbleP;
    DialogBubble dialogBubbleS;
    string[] bubbleWords = new string[4];
    TalkBox talkBoxSL;
    TalkBox talkBoxSR;
    [Header("Bg")]
    public SpriteRenderer mainBg;
    SpriteRenderer bgBottom;
    public SpriteRenderer towerSprL;
    public SpriteRenderer towerSprR;
    [Header("GameEnd")]
    public Image treasure;
    public Text treasureName;
    public Text goldNum;
    public Text fameNum;
    public Image[] weaponImage;
    public Image[] weaponFill;
    public Image[] weaponFill2;
    public Text[] weaponText;
    public Canvas coverCanvas2;
    public Image matchFaceL;
    public Text matchNameL;
    [Header("infos")]
    public GameObject infos;
    public GameObject infos2;
    public Text fingerInfo;
    public Text groupInfo;
    public Text animatorInfo;
    public Text hpInfo;
    public Text towerInfo;
    public Text bulInfo;
    public Text skillInfo;
    public Text ballInfo;
    public Text ballRemoveInfo;
    public Text ballHitInfo;
    public Text bulNumInfo;
    public Text dieInfo;
    public Text sendInfo;
    public Text pInfo;
    public Text errorInfo;
    public Text warnInfo;
    public Text addStateInfo;
    public Text delStateInfo;
    public Text curStateInfo;
    public Text skillKeyInfo;
    public Text catchInfo;
    public Text groupEInfo;
    public Text animatorEInfo;
    public Text hpEInfo;
    public Text towerEInfo;
    public Text skillEInfo;
    public Text soundInfo;
    public Text bulNumEInfo;
    public Text dieEInfo;
    public Text pEInfo;
    public Text errorEInfo;
    public Text warnEInfo;
    public Text curStateEInfo;
    public Text endInfo;
    #endregion

    [HideInInspector]
    public bool able = true;

    private void Awake()
    {
        // Cached once, so fM.player must already be assigned when this Awake runs.
        player = fM.player;

        // Each top bar is read by child order: 0 face, 1 title holder, 2 health group (smooth bar,
        // bar, ratio text, name, shield), 3 fame badge, 4 energy slots. Reordering the hierarchy
        // breaks these lookups.
        Transform topL = topBarL.GetChild(2);
        hPSmoothL = topL.GetChild(0).GetComponent<Image>();
        hPL = topL.GetChild(1).GetComponent<Image>();
        hPRatioL = topL.GetChild(2).GetComponent<Text>();
        nameL = topL.GetChild(3).GetComponent<Text>();
        shieldL = topL.GetChild(4).GetComponent<Image>();
        faceL = topBarL.GetChild(0).GetComponent<Image>();
        titleL = topBarL.GetChild(1).GetChild(0).GetComponent<Text>();
        fameL = topBarL.GetChild(3).GetComponent<Image>();

        Transform topR = topBarR.GetChild(2);
        hPSmoothR = topR.GetChild(0).GetComponent<Image>();
        hPR = topR.GetChild(1).GetComponent<Image>();
        hPRatioR = topR.GetChild(2).GetComponent<Text>();
        nameR = topR.GetChild(3).GetComponent<Text>();
        shieldR = topR.GetChild(4).GetComponent<Image>();
        faceR = topBarR.GetChild(0).GetComponent<Image>();
        titleR = topBarR.GetChild(1).GetChild(0).GetComponent<Text>();
        fameR = topBarR.GetChild(3).GetComponent<Image>();

        Transform energiesL = topBarL.GetChild(4);
        // Exactly ten slots are read, so each energy container needs at least ten children.
        for (int i = 0; i < energiesTL.Length; i++)
        {
            energiesTL[i] = energiesL.GetChild(i);
        }
        Transform energiesR = topBarR.GetChild(4);
        for (int i = 0; i < energiesTR.Length; i++)
        {
            energiesTR[i] = energiesR.GetChild(i);
        }

        // The bottom background is the main background's first child, and ShowMainBg swaps both
        // together.
        bgBottom = mainBg.transform.GetChild(0).GetComponent<SpriteRenderer>();

        // ShowDialog indexes this array directly, so valid bubble indices are 0 to 3. Slot order
        // does not follow the key suffixes: slot 0 holds key 1.
        bubbleWords[0] = Multilingual.GetLanguage("Dialog_text_1");
        bubbleWords[1] = Multilingual.GetLanguage("Dialog_text_3");
        bubbleWords[2] = Multilingual.GetLanguage("Dialog_text_0");
        bubbleWords[3] = Multilingual.GetLanguage("Dialog_text_2");
        
        // Entries are indexed by the integer value of HeroState. An empty entry makes ShowTextUp
        // show nothing for that state; for example, state value 2 produces no floating text.
        stateNames[0] = "灼烧";
        stateNames[1] = "诅咒";
        stateNames[2] = string.Empty;
        stateNames[3] = "流血";
        stateNames[4] = "锁定";
        stateNames[5] = "缓慢";
        stateNames[6] = "沉默";
        stateNames[7] = string.Empty;
        stateNames[8] = "眩晕";
        stateNames[9] = string.Empty;
        stateNames[10] = string.Empty;
        stateNames[11] = string.Empty;
        stateNames[12] = string.Empty;
        stateNames[13] = "禁止吸收";
        stateNames[14] = "金钟罩";
        stateNames[15] = "弱点标记";
        stateNames[16] = "火爆传承";
        stateNames[17] = "乏力";
        stateNames[18] = "遗忘";
        stateNames[19] = "防弹背心";
        stateNames[20] = "正义审判";
        stateNames[21] = string.Empty;
        stateNames[22] = string.Empty;
        stateNames[23] = string.Empty;
        stateNames[24] = string.Empty;
        stateNames[25] = string.Empty;
        stateNames[26] = string.Empty;
        stateNames[27] = string.Empty;
        stateNames[28] = "影分身";
        stateNames[29] = "炸膛";
        stateNames[30] = "致盲";
        stateNames[31] = "钢铁意志";
        stateNames[32] = "欺骗死神";
        stateNames[33] = string.Empty;
        stateNames[34] = string.Empty;
        stateNames[35] = "连发快感";
        stateNames[36] = "银弹";
        stateNames[37] = "吸能";
        stateNames[38] = "纳米炸弹";
        stateNames[39] = "处决";
        stateNames[40] = string.Empty;
        stateNames[41] = string.Empty;
        stateNames[42] = "无敌";
        stateNames[43] = "虚弱";
    }

    private void Start()
    {
        // The match card shows the hero currently selected in the player's group together with the
        // saved player name.
        int roleIndex = (int)player.group[player.gI].role;
        matchFaceL.sprite = fM.p.bigFaces[roleIndex];
        matchNameL.text = GameData.playerData.name;

    }

    //显示血条
    public void ShowHP(int hP, int curHP, bool left, bool swch = false)
    {
        // Negative health is clamped so that the bar and the ratio text never drop below zero.
        if(curHP < 0)
        {
            curHP = 0;
        }

        // A non-positive maximum would divide by zero, so the call is logged and ignored and the
        // bars stay as they were.
        if (hP <= 0)
        {
            Debug.LogError("HPMax is error! HPMax:" + hP);
            return;
        }

        // Rounds the fill to three decimals: 1234 of 3000 gives 411.33, which rounds to 411, so
        // the fill is 0.411.
        float ratio = Mathf.Round(curHP * 1000f / hP) / 1000f;

        if (left)
        {
            hPL.fillAmount = ratio;
            // The smooth bar is snapped only when swch is set; otherwise this method leaves it
            // untouched and only the main bar moves.
            if (swch)
            {
                hPSmoothL.fillAmount = ratio;
            }
            hPRatioL.text = curHP + "/" + hP;
        }
        else
        {
            hPR.fillAmount = ratio;
            if (swch)
            {
                hPSmoothR.fillAmount = ratio;
            }
            hPRatioR.text = curHP + "/" + hP;
        }
    }

    //显示护盾条
    public void ShowShield(int maxShield, int curShield, bool left)
    {
        if(maxShield <= 0)
        {
            Debug.LogError("MaxShield is error! MaxShield:" + maxShield);
            return;
        }
        // Same guard and three-decimal rounding as ShowHP.
        float ratio = Mathf.Round(curShield * 1000f / maxShield) / 1000f;

        if (left)
        {
            shieldL.fillAmount = ratio;
        }
        else
        {
            shieldR.fillAmount = ratio;
        }
    }

    //换人
    public void SwitchHero(Role role, int index, bool left)
    {
        if (left)
        {
            faceL.sprite = fM.p.bigFaces[(int)role];

            for (int i = 0; i < faceTimersL.Length; i++)
            {
                // The active hero's timer is enlarged to 113 and every other one is reset to 94,
                // which clears the highlight left by earlier switches.
                if (i == index)
                {
                    faceTimersL[i].GetComponent<RectTransform>().sizeDelta = new Vector2(113, 113);
                }
                else
                {
                    faceTimersL[i].GetComponent<RectTransform>().sizeDelta = new Vector2(94, 94);
                }
            }
            // Only the left branch changes the skill button icon; a switch on the right side
            // affects the faces alone.
            SetSkillIcon(role);
        }
        else
        {
            faceR.sprite = fM.p.bigFaces[(int)role];

            for (int i = 0; i < faceTimersR.Length; i++)
            {
                if (i == index)
                {
                    faceTimersR[i].GetComponent<RectTransform>().sizeDelta = new Vector2(113, 113);
                }
                else
                {
                    faceTimersR[i].GetComponent<RectTransform>().sizeDelta = new Vector2(94, 94);
                }
            }
        }
    }

    //显示死亡头像
    public void ShowDeathFace(int index, bool left)
    {
        if (left)
        {
            // Face sprite 10 is used for every dead hero whatever its role, and Over is called on
            // that slot's timer.
            faceTimersL[index].GetComponent<Image>().sprite = fM.p.faces[10];
            faceTimersL[index].Over();
        }
        else
        {
            faceTimersR[index].GetComponent<Image>().sprite = fM.p.faces[10];
            faceTimersR[index].Over();
        }
    }

    //显示能量
    public void ShowEnergy(bool left, int last, int cur)
    {
        // No change means there is nothing to redraw or flash.
        if (last == cur)
        {
            return;
        }
        int lastIndex = 0;
        int curIndex = 0;
        Transform[] energiesT;
        int type = 1;

        if (left)
        {
            energiesT = energiesTL;
        }
        else
        {
            energiesT = energiesTR;
        }

        // lastIndex is the exclusive lower bound and curIndex the inclusive upper bound of the
        // slots that changed, and type picks the particle child. Gain from 3 to 5: bounds 2 and 4
        // with type 2, so slots 3 and 4 flash child 2. Loss from 5 to 3: the same bounds with type
        // 1, so the same slots flash child 1.
        if (cur > last)
        {
            lastIndex = last - 1;
            curIndex = cur - 1;
            type = 2;//增加
        }
        else
        {
            curIndex = last - 1;
            lastIndex = cur - 1;
            type = 1;//减少
        }

        // The filled state of all ten slots is recomputed from cur alone, so the images do not
        // depend on the history of earlier calls.
        for (int i = 0; i < 10;i++)
        {
            if(i <= cur - 1)
            {
                energiesT[i].GetChild(0).GetComponent<Image>().enabled = true;
            }
            else
            {
                energiesT[i].GetChild(0).GetComponent<Image>().enabled = false;
            }

            if(i > lastIndex && i <= curIndex)
            {
                //闪烁
                energiesT[i].GetChild(type).GetComponent<ParticleSystem>().Play();
            }
        }
    }

    //初始化UI
    public void InitUI(bool titleRandomL, bool titleRandomR)
    {
        //初始化头像计时器
        for(int i = 0;i < faceTimersL.Length;i++)
        {
            // Reads the first faceTimersL.Length heroes of the player's group, so the group must
            // have at least that many entries.
            Role role = player.group[i].role;
            faceTimersL[i].GetComponent<Image>().sprite = fM.p.faces[(int)role];
        }
        nameL.text = GameData.playerData.name;//用户昵称

        // fameLv is 1-based, so level 1 maps to index 0.
        int fameIndexL = GameData.playerData.fameLv - 1;//战功

        if (fameIndexL >= 0 && fameIndexL < fM.p.fameSprs.Length)
        {
            fameL.sprite = fM.p.fameSprs[fameIndexL];
        }
        else
        {
            errorInfo.text = "Error! fameIndexL:" + fameIndexL;
        }

        titleL.text = GameData.playerData.title;//头衔
        // A non-random title gets the fixed color (0, 0.82, 1); a random one keeps whatever color
        // the text already has.
        if (!titleRandomL)
        {
            titleL.color = new Color(0, 0.82f, 1f);
        }

        //初始化头像计时器
        for (int i = 0; i < faceTimersR.Length; i++)
        {
            // The same setup for the opponent, taken from fM.enemy and fM.enemyData.
            Role role = fM.enemy.group[i].role;
            faceTimersR[i].GetComponent<Image>().sprite = fM.p.faces[(int)role];
        }
        nameR.text = fM.enemyData.name;
        int fameIndexR = fM.enemyData.fameLv - 1;//战功
        if (fameIndexR >= 0 && fameIndexR < fM.p.fameSprs.Length)
        {
            fameR.sprite = fM.p.fameSprs[fameIndexR];
        }
        else
        {
            errorInfo.text = "Error! fameIndexR:" + fameIndexR;
        }

        titleR.text = fM.enemyData.title;
        if (!titleRandomR)
        {
            titleR.color = new Color(0, 0.82f, 1f);
        }
    }

    //设置移动按钮图标
    public void SetMoveIcon(bool up)
    {
        // The icon is the button's first child. moveSprs needs at least two sprites: index 0 when
        // up is true, index 1 otherwise.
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

    //设置技能图标
    public void SetSkillIcon(Role role)
    {
        Image icon = skillBtn.transform.GetChild(0).GetComponent<Image>();
        // skillSprs is indexed by the Role value, just like the face tables.
        icon.sprite = skillSprs[(int)role];
    }

    //设置技能禁止施放
    public void SetSkillAble(bool able, bool switched)
    {
        // skillKey acts as a disable counter. Each non-switched disable lowers it and each
        // non-switched enable raises it, capped at 0, and the overlay shows while it is negative.
        // Two disables and one enable leave -1, so the overlay stays; a second enable reaches 0
        // and hides it. With switched set, the counter is left alone and only the overlay is
        // synced to it.
        if (able)
        {
            if (!switched)
            {
                player.hero.skillKey++;
            }
            if (player.hero.skillKey > 0)
            {
                player.hero.skillKey = 0;
            }
            if (player.hero.skillKey >= 0 && skillForbidT.gameObject.activeSelf)
            {
                skillForbidT.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!switched)
            {
                player.hero.skillKey--;
            }
            if (player.hero.skillKey < 0 && !skillForbidT.gameObject.activeSelf)
            {
                skillForbidT.gameObject.SetActive(true);
            }
        }
    }

    //设置吸收火苗禁止施放
    public void SetAbsorbAble(bool able, bool switched)
    {
        // Same counting scheme as SetSkillAble, but the counter lives on the player rather than
        // the hero, and AbsorbBtnUp refuses to send while it is negative.
        if (able)
        {
            if (!switched)
            {
                player.absorbKey++;
            }
            if (player.absorbKey > 0)
            {
                player.absorbKey = 0;
            }
            if (player.absorbKey >= 0 && absorbForbidT.gameObject.activeSelf)
            {
                absorbForbidT.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!switched)
            {
                player.absorbKey--;
            }
            if (player.absorbKey < 0 && !absorbForbidT.gameObject.activeSelf)
            {
                absorbForbidT.gameObject.SetActive(true);
            }
        }
    }

    //创建特效并挂到父节点下，定时销毁
    public void BindVFX(GameObject prefab, Transform parent, float time)
    {
        // After parenting, the copy is moved to the parent's origin at unit scale, then scheduled
        // for destruction after time seconds.
        GameObject o = Instantiate(prefab);
        o.transform.SetParent(parent);
        o.transform.localPosition = Vector3.zero;
        o.transform.localScale = Vector3.one;
        Destroy(o, time);
    }

    //显示奖励金币
    public void ShowRewardGlod(bool left, string text, int number, int total)
    {
        // Spawned at the left anchor's position for either side, but its local position is reset
        // to zero after parenting, so the spawn point has no lasting effect.
        RewardGold rgold = Instantiate(rewardGoldP, rewardGoldLT.position, Quaternion.identity);
        if (left)
        {
            rgold.transform.SetParent(rewardGoldLT);
            rgold.InitText(left, rewardIndexL, text, "+" + number);
            // The middle counter moves by this side's change in total: if goldL.tarNum was 100 and
            // total is 150, goldM.tarNum rises by 50 before goldL is set to 150.
            goldM.tarNum += total - goldL.tarNum;
            goldL.tarNum = total;
            rewardIndexL++;
        }
        else
        {
            rgold.transform.SetParent(rewardGoldRT);
            rgold.InitText(left, rewardIndexR, text, "+" + number);
            goldM.tarNum += total - goldR.tarNum;
            goldR.tarNum = total;
            rewardIndexR++;
        }
        rgold.transform.localPosition = new Vector3(0, 0, 0);
        rgold.transform.localScale = Vector3.one;
        rgold.fU = this;

        // Restacks every popup except the newest (the last child, kept at zero) upward in 130-unit
        // steps, with the oldest highest. With three children, child 0 goes to 260 and child 1 to
        // 130.
        if (left)
        {
            float height = 0;
            for (int i = 0; i < rewardGoldLT.childCount - 1; i++)
            {
                int j = rewardGoldLT.childCount - 1 - i;
                height = 130.0f * j;
                rewardGoldLT.GetChild(i).localPosition = new Vector3(0, height, 0);
            }
        }
        else
        {
            float height = 0;
            for (int i = 0; i < rewardGoldRT.childCount - 1; i++)
            {
                int j = rewardGoldRT.childCount - 1 - i;
                height = 130.0f * j;
                rewardGoldRT.GetChild(i).localPosition = new Vector3(0, height, 0);
            }
        }
    }

    //显示浮动文本
    public void ShowTextUp(Vector3 pos, HeroState state, bool left)
    {
        // Only states with a non-empty name produce a popup. It is parented to this side's follow
        // box and given the side's running index.
        string content = stateNames[(int)state];
        if (content == string.Empty)
        {
            return;
        }
        TextUp tU = Instantiate(textUpP);
        int up = 0;
        if (left)
        {
            up = upIndexL++;
            tU.transform.SetParent(followBoxL);
        }
        else
        {
            up = upIndexR++;
            tU.transform.SetParent(followBoxR);
        }

        tU.Init(content, up, left, this);
    }

    //显示数字文本
    public void ShowNumText(Vector3 pos, string content, Color color, bool left)
    {
        //初始化数字
        NumText nText = Instantiate(numTextP, pos + new Vector3(0, 1.4f, -3), Quaternion.identity);

        // The number spawns 1.4 above pos and -3 in z, then sits under numTextBox at 0.6 scale.
        nText.transform.SetParent(numTextBox);
        nText.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
        nText.text.text = content;
        //数字方向角度
        float baseAngle = 80f;
        // Left-side numbers get 100 degrees and right-side ones 80, mirrored about 90.
        if (left)
        {
            nText.angle = 180f - baseAngle;
        }
        else
        {
            nText.angle = baseAngle;
        }
        nText.text.color = color;
    }

    //显示说话框
    public void ShowTalk(bool left, string words, Transform parent)
    {
        // At most one talk box per side: a new one is refused until the stored box is destroyed,
        // since Unity compares destroyed objects equal to null.
        if (left)
        {
            if (talkBoxSL != null)
            {
                return;
            }
        } else
        {
            if (talkBoxSR != null)
            {
                return;
            }
        }

        // The box goes 2.2 above the parent, shifted 0.8 to the right for the left side and 0.8 to
        // the left for the right side.
        float x = 0.8f;
        x = left ? x : -x;
        Vector3 offset = new Vector3(x, 2.2f, 0);
        TalkBox tB = SceneUI<TalkBox>(talkBoxP, parent, offset);
        tB.left = left;
        // The parent and offset are stored on the box as well as used for its spawn position.
        tB.words = words;
        tB.parent = parent;
        tB.offset = offset;

        if (left)
        {
            talkBoxSL = tB;
        } else
        {
            talkBoxSR = tB;
        }
    }

    //显示对话泡泡
    public void ShowDialog(bool left, int index, Transform parent)
    {
        // Both sides share a single bubble, so showing a new one destroys any bubble still on
        // screen.
        if (dialogBubbleS != null)
        {
            Destroy(dialogBubbleS.gameObject);
        }
        string words = bubbleWords[index];
        Vector3 offset = new Vector3(2.5f, 1f, 0f);
        if (!left)
        {
            offset = new Vector3(-offset.x, offset.y, offset.z);
        }
        dialogBubbleS = SceneUI<DialogBubble>(dialogBubbleP, parent, offset);

        dialogBubbleS.left = left;
        dialogBubbleS.words = words;
        dialogBubbleS.parent = parent;
        dialogBubbleS.offset = offset;
    }

    //创建会动的UI对象
    public T SceneUI<T>(GameObject prefab, Transform parent, Vector3 offset)
    {
        // SetParent keeps the world position, so the object stays at parent plus offset while
        // living under uIBox instead of under the parent. If the prefab lacks a T component,
        // GetComponent yields null.
        GameObject o = Instantiate(prefab, parent.position + offset, Quaternion.identity);
        o.transform.SetParent(uIBox);
        o.transform.localScale = new Vector3(1f, 1f, 1f);

        T t = o.GetComponent<T>();

        return t;
    }

    //上锁
    public void ShowLock(bool left)
    {
        if (left)
        {
            // Showing a lock also clears any earlier suspension, so the next StopLock plays its
            // unlock effect.
            lockL.SetActive(true);
            suspendLockL = false;
        }
        else
        {
            lockR.SetActive(true);
            suspendLockR = false;
        }
    }

    //解锁
    public void StopLock(bool left)
    {
        if (left)
        {
            // The unlock particle plays even if the lock was already hidden, unless SuspendLock
            // ran since the last ShowLock.
            if (lockL.activeSelf)
            {
                lockL.SetActive(false);
            }
            if (!suspendLockL)
            {
                unLockL.Play();
            }
        }
        else
        {
            if (lockR.activeSelf)
            {
                lockR.SetActive(false);
            }
            if (!suspendLockR)
            {
                unLockR.Play();
            }
        }
    }

    //忽略解锁
    public void SuspendLock(bool left)
    {
        if (left)
        {
            if (lockL.activeSelf)
            {
                lockL.SetActive(false);
            }
            // Hides the lock silently; the flag stays set until the next ShowLock on this side.
            suspendLockL = true;
        }
        else
        {
            if (lockR.activeSelf)
            {
                lockR.SetActive(false);
            }
            suspendLockR = true;
        }
    }

    //随机切换背景
    public void ShowMainBg()
    {
        // One random index picks both sprites, so bgBottoms must be paired with bgs and be at
        // least as long.
        int r = Random.Range(0, fM.p.bgs.Length);
        mainBg.sprite = fM.p.bgs[r];
        bgBottom.sprite = fM.p.bgBottoms[r];
    }

    //切换塔
    public void ChangeTower(bool left, int index)
    {
        // index is 1-based: 1 selects towerSprs[0], while 0 or anything past the array length is
        // logged and ignored.
        if (index < 1 || index > fM.p.towerSprs.Length)
        {
            Debug.LogError("Tower index is Error! left:" + left + " index:" + index);
            return;
        }
        index--;
        if (left)
        {
            towerSprL.sprite = fM.p.towerSprs[index];
        }
        else
        {
            towerSprR.sprite = fM.p.towerSprs[index];
        }
    }

    /// <summary>
    /// Filled in Awake: 44 entries indexed by HeroState.
    /// </summary>
    string[] stateNames = new string[44];
    //显示游戏结束面板
    public void ShowGameEnd(int boxLv, int gold, int fame, int[] weaponIds, int[] weaponExps, int[] weaponMaxExps, int[] weaponlastExps)
    {
        //gold
        goldNum.text = "+" + gold;
        // Positive fame gets a plus sign; zero and negative values print as they are, so -5 shows
        // as "-5".
        fameNum.text = fame > 0 ? "+" + fame : fame.ToString();

        // The loop runs over weaponImage, so every weapon argument array and the fill and text
        // arrays must be at least that long.
        for (int i = 0; i < weaponImage.Length; i++)
        {
            int id = weaponIds[i];
            // Maps the weapon id to its position in fM.p.weaponIds to pick the matching sprite.
            int index = getIndexById(fM.p.weaponIds, id);
            weaponImage[i].sprite = fM.p.weaponSprs[index];

            // The outer fill shows experience after this battle and the inner fill before it: 40
            // earlier plus 20 gained out of 100 gives 0.6 and 0.4.
            weaponFill[i].fillAmount = (float)(weaponlastExps[i] + weaponExps[i]) / weaponMaxExps[i];
            weaponFill2[i].fillAmount = (float)weaponlastExps[i] / weaponMaxExps[i];
            weaponText[i].text = "武器经验+" + weaponExps[i];
        }
    }

    /// <summary>
    /// Linear search that returns the first matching position, or -1 when the id is absent.
    /// </summary>
    public int getIndexById(int[] arr, int id)
    {
        for(int i = 0; i < arr.Length; i++)
        {
            if(arr[i] == id)
            {
                return i;
            }
        }
        return -1;
    }

    //多英雄时，点击换人
    public void FaceBtnDown(int index)
    {
        if (!able)
        {
            return;
        }
        // Tapping the hero that is already active, or tapping while the current hero is dead,
        // sends nothing.
        if (index == player.gI)
        {
            return;
        }

        HeroBase hero = player.group[player.gI];
        if (hero.died)
        {
            return;
        }

        Net_out.Exchange(index);//OnSend
        // sendIndex is post-incremented, so each sent command shows a new number.
        sendInfo.text = "send Exchange " + index + "！  Index:" + (fM.sendIndex++);
    }

    //技能按键
    //1.按下
    public void MoveBtnDown()
    {
        if (!able)
        {
            return;
        }
        // Move is refused while the active hero is dead; MoveBtnUp below sends Slide without that
        // check.
        HeroBase hero = player.group[player.gI];
        if (hero.died)
        {
            return;
        }

        Net_out.Move();
        sendInfo.text = "send MoveDown！  Index:" + (fM.sendIndex++);
    }

    //2.按下后松开
    public void MoveBtnUp()
    {
        if (!able)
        {
            return;
        }
        Net_out.Slide();
        sendInfo.text = "send MoveUp！  Index:" + (fM.sendIndex++);
    }

    public void SkillBtnUp()
    {
        if (!able)
        {
            return;
        }
        HeroBase hero = player.group[player.gI];

        // Casting needs the player's shared energy to cover the active hero's skillAmount.
        if (player.curEnergy < hero.skillAmount)
        {
            return;
        }

        // Reads the first clip playing on layer 0; while that clip is named Hit, no cast is sent.
        AnimatorClipInfo info = hero.selfAni.GetCurrentAnimatorClipInfo(0)[0];
        string aniName = info.clip.name;
        if(aniName == "Hit")
        {
            return;
        }

        // The skill is aimed with the active hero's current fireAngle.
        float tarAngle = player.group[player.gI].fireAngle;
        Net_out.Skill(tarAngle);
        sendInfo.text = "send Skill！  Index:" + (fM.sendIndex++);
    }

    public void AbsorbBtnUp()
    {
        if (!able)
        {
            return;
        }
        HeroBase hero = player.group[player.gI];
        if (hero.died)
        {
            return;
        }

        // A negative absorbKey means absorbing is forbidden, as kept by SetAbsorbAble.
        if (player.absorbKey < 0)
        {
            return;
        }

        // Fires only when the left side's Wrath has reached 100; both particles play locally
        // before the request is sent.
        if (Static.Battle.LeftInfo.Wrath >= 100)
        {
            absorbPtc.Play();
            heroAbsorbPtc.Play();
            Net_out.Wrath();
            sendInfo.text = "send Absorb！  Index:" + (fM.sendIndex++);
        }
    }

    //点击表情按钮，显示或隐藏子按钮
    public void ShowDialogBtns()
    {
        // Toggles the emoji button panel open or closed.
        bool show = dialogBtnBox.gameObject.activeSelf;
        dialogBtnBox.gameObject.SetActive(!show);
    }

    //点击子按钮
    public void DialogBtnUp(int index)
    {
        // Sends the chosen emoji, then toggles the panel, which closes it when it was opened
        // through ShowDialogBtns.
        Net_out.Emoji(index);
        bool show = dialogBtnBox.gameObject.activeSelf;
        dialogBtnBox.gameObject.SetActive(!show);
    }

    //回主页
    public void HomeBtnUp()
    {
        // Loads the scene named Main.
        MySceneManager.LoadScene("Main");
    }

    //去挑战
    public void NextBtnUp()
    {
        // Shows the second cover canvas; CancelBtnUp hides it again.
        coverCanvas2.gameObject.SetActive(true);
    }

    public void CancelBtnUp()
    {
        // Matching is cancelled before the cover is hidden.
        Static.Match.CancelMatch();
        coverCanvas2.gameObject.SetActive(false);
    }
}
