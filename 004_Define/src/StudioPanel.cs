/*
 * Drives a panel that lists project buttons, shows details for the selected one and opens an
 * upgrade confirmation popup. OnStart looks up the controls, fills localized text and registers
 * Settext so language changes refill it. OnPanelEnter activates the panel and plays scale and
 * slide-in animations. Choosing a project marks its button, parses the button's parent name into
 * currenttype and fills the detail text. Upgrade opens the popup only after a project is chosen.
 * HidePanel reverses the tweens that Inittween builds, so Inittween must run before it.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class StudioPanel : PanelBase
{
    #region 变量
    Text Title;
    Text Tips;//内容
    GameObject Ground;//正中央的背景
    Button[] TypeButtons;
    Text CurrentTitle;
    Text NextTitle;
    Text CurrentContent;
    Text NextContent;
    Button Btn_Back;
    Button Btn_Upgrade;
    Image Warnning;
    Text WarnTitle;
    Text WarnContent;
    Button WarnBack;
    Button WarnSure;
    /// <summary>
    /// StudioType.empty means no project is chosen; ClickProject compares each clicked button's
    /// parent name against this value's name.
    /// </summary>
    StudioType currenttype = StudioType.empty;

    public Image Cover;//拦截触碰的遮罩
    /// <summary>
    /// Awake sets this, so the static points at the most recently woken panel.
    /// </summary>
    public static StudioPanel Instance;

    public Tweener tweenground;
    public Tweener tweenbtnsure;
    public Tweener tweenbtnback;
    /// <summary>
    /// Groups the three tweens so HidePanel can reverse them together; it stays null until
    /// Inittween runs.
    /// </summary>
    public Tweener[] tweenerarray;
    #endregion
    #region dotween
    private void Awake()
    {
        // Gives the Canvas the main camera, which it uses when rendering in camera or world space.
        GetComponent<Canvas>().worldCamera = Camera.main;
        Instance = this;

        LuaManager.Instance.InitLuaTable(GetType().Name);
    }
    /// <summary>
    /// Every lookup uses a fixed child path, so a renamed child makes Find return null and the
    /// following GetComponent call throw. Listeners are added on each call, so this must run once;
    /// OnStart does that.
    /// </summary>
    void Init()
    {
        Ground = transform.Find("Ground").gameObject;
        Title = transform.Find("Ground/Title/Text").GetComponent<Text>();
        Tips = Ground.transform.Find("Tips").GetComponent<Text>();
        CurrentTitle = Ground.transform.Find("Content/Detail/CurrentTitle").GetComponent<Text>();
        CurrentContent = Ground.transform.Find("Content/Detail/CurrentContent").GetComponent<Text>();
        NextTitle = Ground.transform.Find("Content/Detail/NextTitle").GetComponent<Text>();
        NextContent = Ground.transform.Find("Content/Detail/NextContent").GetComponent<Text>();
        Btn_Back = transform.Find("Bottom/Btn_Back").GetComponent<Button>();
        Btn_Back.onClick.AddListener(ClickBack);
        Btn_Upgrade = transform.Find("Bottom/Btn_Upgrade").GetComponent<Button>();
        Btn_Upgrade.onClick.AddListener(ClickUpgrade);
        // Collects every Button under ProjectScroll in hierarchy order. Each button's parent name
        // is later parsed as a StudioType, so it must match a member name.
        TypeButtons = Ground.transform.Find("Content/ProjectScroll").GetComponentsInChildren<Button>();
        for (int i = 0; i < TypeButtons.Length; i++)
        {
            // Copying i gives each listener its own index. The loop variable is shared, so
            // capturing it directly would leave every listener with TypeButtons.Length, which is
            // out of range.
            int temp = i;
            TypeButtons[i].onClick.AddListener(delegate () { ClickProject(TypeButtons[temp]); });
        }
        //警告页
        Warnning = transform.Find("Warnning").GetComponent<Image>();
        WarnContent = Warnning.transform.Find("Ground/Text").GetComponent<Text>();
        WarnBack = Warnning.transform.Find("Ground/Btn_Cancel").GetComponent<Button>();
        WarnBack.onClick.AddListener(Clickwarnback);
        WarnSure = Warnning.transform.Find("Ground/Btn_Sure").GetComponent<Button>();
        WarnSure.onClick.AddListener(Clickwarnsure);
        //设置dotween初始状态

        Warnning.transform.localScale = Vector3.zero;
        Cover = transform.Find("Cover").GetComponent<Image>();
        Cover.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shrinks Ground to zero and lowers both bottom buttons by 150, then builds relative tweens
    /// that restore them over 0.5 s. Ground scale goes from 0 to 0 + 1 = 1, and each button rises
    /// by 150. The tweens are paused, kept after completion, show Cover when played and hide it on
    /// each completed step.
    /// </summary>
    void Inittween()
    {//添加dotween属性
        Cover = transform.Find("").GetComponent<Image>();
        Ground.transform.localScale = Vector3.zero;
        Btn_Back.transform.localPosition += new Vector3(0, -150, 0);
        Btn_Upgrade.transform.localPosition += new Vector3(0, -150, 0);
        tweenground = Ground.transform.DOScale(new Vector3(1, 1, 1), 0.5f).SetRelative();
        tweenbtnback = Btn_Back.transform.DOLocalMoveY(150, 0.5f).SetRelative();
        tweenbtnsure = Btn_Upgrade.transform.DOLocalMoveY(150, 0.5f).SetRelative();
        tweenerarray = new Tweener[] { tweenground, tweenbtnback, tweenbtnsure };
        for (int i = 0; i < tweenerarray.Length; i++)
        {
            tweenerarray[i].Pause();
            // Without this, DOTween would kill the tween on completion and PlayBackwards in
            // HidePanel would have nothing to replay.
            tweenerarray[i].SetAutoKill(false);
            tweenerarray[i].OnPlay(ShowCover);
            tweenerarray[i].OnStepComplete(HideCover);
        }
    }

    void ShowCover()
    {
        Cover.gameObject.SetActive(true);
    }

    void HideCover()
    {
        Cover.gameObject.SetActive(false);
    }
    #endregion
    /// <summary>
    /// Button labels use the key "Project_Name" plus the button index, so the third button reads
    /// "Project_Name2". Runs again through the Multilingual registration whenever the language
    /// changes.
    /// </summary>
    void Settext()
    {
        //改变文字正文
        Title.text = Multilingual.GetLanguage("UI_Title_Reserach");
        Tips.text = Multilingual.GetLanguage("Project_Tips");
        int a = -1;
        for (int i = 0; i < TypeButtons.Length; i++)
        {
            a = i;
            TypeButtons[i].transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Project_Name" + a);
        }
        Btn_Back.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Btn_Back");
        Btn_Upgrade.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Btn_Upgrade");
        WarnBack.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Btn_Cancel");
        WarnSure.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Btn_Sure");

        CurrentTitle.text = Multilingual.GetLanguage("Project_CurrentTitle");
        NextTitle.text = Multilingual.GetLanguage("NextTitle");
    }

    #region 动效
    /// <summary>
    /// Starts Ground from zero scale and grows it to one over 0.3 s. Both buttons are dropped 150
    /// and then tweened up 150 relative to that, so they end at the height they had before the
    /// call.
    /// </summary>
    public void Showup()
    {
        Ground.transform.localScale = Vector3.zero;
        Ground.transform.DOScale(Vector3.one, 0.3f);
        Btn_Back.transform.localPosition += new Vector3(0, -150, 0);
        Btn_Upgrade.transform.localPosition += new Vector3(0, -150, 0);
        Btn_Back.transform.DOLocalMoveY(150, 0.5f).SetRelative();
        Btn_Upgrade.transform.DOLocalMoveY(150, 0.5f).SetRelative();
    }

    /// <summary>
    /// Requires tweenerarray from Inittween; reverses each tween toward its start state.
    /// </summary>
    public void HidePanel()
    {
        Debug.Log("反向播放dotween");
        for (int i = 0; i < tweenerarray.Length; i++)
        {
            tweenerarray[i].PlayBackwards();
        }
    }
    #endregion
    #region 触碰响应函数

    private void ClickBack()
    {
        SoundManager.instance.Play("btn-click");
        Debug.Log("点击退出面板按钮");
        // Closing is handed to BoothManager.Instance.PanelPop rather than done by deactivating
        // this object here.
        BoothManager.Instance.PanelPop();
    }

    /// <summary>
    /// Only waits when started as a coroutine; WaitForSeconds counts scaled time, so a time scale
    /// of zero stalls it.
    /// </summary>
    IEnumerator ExitPanel()
    {
        HidePanel();
        yield return new WaitForSeconds(3.0f);
        Debug.Log("关闭面板");
    }

    private void ClickUpgrade()
    {
        SoundManager.instance.Play("btn-sure");
        // The confirmation opens only once a project is selected. While currenttype is
        // StudioType.empty the click plays its sound and does nothing more.
        if (currenttype == StudioType.empty) { return; }
        Showwarnnig();
    }

    private void ClickProject(Button clicked)
    {
        SoundManager.instance.Play("btn-click");
        // Clicking the project that is already chosen stops after the sound, so the marks and
        // details are not rebuilt.
        if (clicked.transform.parent.name == currenttype.ToString()) { return; }
        for (int i = 0; i < TypeButtons.Length; i++)
        {
            TypeButtons[i].transform.Find("ChoosenMark").gameObject.SetActive(false);
        }
        clicked.transform.Find("ChoosenMark").gameObject.SetActive(true);
        // Enum.Parse matches the parent name case-sensitively and throws if no StudioType member
        // has that name.
        currenttype = (StudioType)System.Enum.Parse(typeof(StudioType), clicked.transform.parent.name);
        SetDetail(clicked.transform.parent.name);
    }

    /// <summary>
    /// The branches key on curln against maxln. At 0 the project shows as locked. Between 1 and 19
    /// both texts are cleared. At 20 it shows as full and upgrades are blocked. With curln set to 0
    /// here, the locked branch is taken.
    /// </summary>
    private void SetDetail(string project)
    {
        int curln = 0;
        int maxln = 20;
        //设置当前进度，当前信息，可提升进度，下一等级信息
        if (curln == 0)
        {
            CurrentContent.text = Multilingual.GetLanguage("Project_Lock");
            NextContent.text = string.Empty;
            Btn_Upgrade.image.raycastTarget = true;
        }
        else if (curln > 0 && curln < maxln)
        {
            CurrentContent.text = string.Empty;
            NextContent.text = string.Empty;
            Btn_Upgrade.image.raycastTarget = true;
        }
        else if (curln == maxln)
        {
            CurrentContent.text = string.Empty;
            NextContent.text = Multilingual.GetLanguage("Project_Full");
            // Turning off raycastTarget stops the button image from receiving pointer events, so
            // the button cannot be clicked.
            Btn_Upgrade.image.raycastTarget = false;
        }
    }

    #region 确认弹窗
    private void Clickwarnback()
    {
        Hidewarnning();
        SoundManager.instance.Play("btn-click");
    }

    private void Clickwarnsure()
    {
        SoundManager.instance.Play("btn-sure");
        Hidewarnning();
    }

    private void Showwarnnig()
    {
        // This text is set directly instead of through Multilingual, so Settext does not change it
        // when the language switches.
        WarnContent.text = "升级该项目将花费金币15000，是否确定？";
        Warnning.gameObject.SetActive(true);
        // Undoes the zero scale that Init applies, so the popup becomes visible.
        Warnning.transform.localScale = Vector3.one;
    }

    private void Hidewarnning()
    {
        WarnContent.text = string.Empty;
        Warnning.gameObject.SetActive(false);
    }
    #endregion
    #endregion
    #region BasePanel
    /// <summary>
    /// Init must come first, because Settext writes into the controls Init finds.
    /// </summary>
    public override void OnStart()
    {
        Init();
        Settext();
        Multilingual.RegisterMultilingual(Settext);//文字注册
    }

    /// <summary>
    /// Showup already scales Ground, and the next two lines restart that scale tween from zero. The
    /// buttons are children of Bottom, so Bottom's drop of 180 and move to BottomTarget adds to
    /// Showup's button slide.
    /// </summary>
    public override void OnPanelEnter()
    {
        this.transform.gameObject.SetActive(true);
        Showup();
        Ground.transform.localScale = Vector3.zero;
        Ground.transform.DOScale(Vector3.one, 0.3f);
        //对中间按钮特效
        GameObject bottom = transform.Find("Bottom").gameObject;
        bottom.transform.localPosition -= new Vector3(0, 180, 0);
        Vector3 target = transform.Find("BottomTarget").gameObject.transform.localPosition;
        bottom.transform.DOLocalMove(target, 0.3f);
    }

    /// <summary>
    /// Pause, Resume and Exit only toggle the active state; tween positions and the popup state
    /// carry over.
    /// </summary>
    public override void OnPanelPause()
    {
        gameObject.SetActive(false);
    }

    public override void OnPanelResume()
    {
        this.transform.gameObject.SetActive(true);
    }

    public override void OnPanelExit()
    {
        this.transform.gameObject.SetActive(false);
    }
    #endregion
}
