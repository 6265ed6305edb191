/*
 * Runs the title screen. InitMain caches child objects and binds buttons once. Showup resets the
 * texts, builds paused tweens and applies the registered or unregistered layout through SetState,
 * which copies the flag from StartPanel. Registered players see a welcome line, a server label
 * when they have UUIDs, a pulsing tip and an enabled Enter button; others see the register,
 * account and visitor buttons. Those navigation buttons play a click sound and deactivate this
 * object, and all except the visitor button ask the StartPanel in panel to show another screen.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MainLogin : MonoBehaviour
{
    private Text Criterion;
    private Image LOGO;
    private Button Server;
    private Button Btn_Enter;
    private Text version;
    private Button Btn_Register;
    private Button Btn_Account;
    private Button Btn_Setting;
    private Button Btn_Visitor;
    private Button Btn_ChangeID;
    private Text Tips;

    private GameObject Buttons;
    private GameObject Welcome;

    private Tweener TWwelcome;
    private Tweener TWtips;
    private float width;

    private Tweener TWbuttons;
    private Tweener[] TWarray;

    public StartPanel panel;

    /// <summary>
    /// Copied from StartPanel.IfRegistered in SetState. LoginGround also sets it directly before
    /// calling ShowMain.
    /// </summary>
    public bool Ifregistered = false;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 初始化主界面
    /// </summary>
    public void InitMain()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        Criterion = transform.Find("Text").GetComponent<Text>();

        LOGO = transform.Find("Bg_logo").GetComponent<Image>();

        Server = transform.Find("Btn_Server").GetComponent<Button>();
        Server.onClick.AddListener(() => { ClickServer(); });

        Btn_Enter = transform.Find("Btn_Enter").GetComponent<Button>();
        Btn_Enter.onClick.AddListener(() => { ClickEnter(); });

        version = transform.Find("Version").GetComponent<Text>();


        Btn_Register = transform.Find("Buttons/Phone").GetComponent<Button>();
        Btn_Register.onClick.AddListener(() => { ClickRegister(); });

        Btn_Account = transform.Find("Buttons/Account").GetComponent<Button>();
        Btn_Account.onClick.AddListener(() => { ClickAccount(); });

        Btn_Visitor = transform.Find("Buttons/Visitor").GetComponent<Button>();
        Btn_Visitor.onClick.AddListener(() => { ClickVisitor(); });

        Btn_ChangeID = transform.Find("Btn_ChangeID").GetComponent<Button>();
        Btn_ChangeID.onClick.AddListener(() => { ClickChange(); });

        Btn_Setting = transform.Find("Btn_Setting").GetComponent<Button>();
        Btn_Setting.onClick.AddListener(() => { ShowSetting(); });

        Buttons = transform.Find("Buttons").gameObject;
        Welcome = transform.Find("Welcome").gameObject;
        Tips = transform.Find("Tips/Text").GetComponent<Text>();
        // SettingPanel is declared next to ShowSetting and must be found here before the Setting
        // button can open it.
        SettingPanel = transform.Find("SettingPanel").gameObject;
        Debug.Log("InitMain");

    }
    /// <summary>
    /// 初始化tween
    /// </summary>
    private void InitTween()
    {
        // The buttons, welcome line and change-ID button start hidden at scale zero until SetState
        // reveals them.
        Buttons.transform.localScale = Vector3.zero;
        Welcome.transform.localScale = Vector3.zero;
        Btn_ChangeID.transform.localScale = Vector3.zero;
        Tips.transform.localScale = Vector3.one;
        width = Screen.width;

        TWbuttons = Buttons.transform.DOScale(Vector3.one, 0.3f);
        TWwelcome = Welcome.transform.DOScale(Vector3.one, 0.3f);
        // The looping pulse from an earlier Showup is killed first, because its endless yoyo would
        // otherwise keep running beside the new one.
        if (TWtips != null)
        {
            TWtips.Kill();
        }
        Tips.transform.localScale = Vector3.one;
        // A loop count of -1 with Yoyo pulses the tip between scale 1 and 0.9, taking 0.7 s each
        // way.
        TWtips = Tips.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.7f).SetLoops(-1, LoopType.Yoyo);


        TWarray = new Tweener[3] { TWbuttons, TWwelcome ,TWtips};
        for (int i = 0; i < TWarray.Length; i++)
        {
            // With auto-kill off, each tween survives completion and can be replayed with
            // PlayForward. All three start paused.
            TWarray[i].SetAutoKill(false);
            TWarray[i].Pause();
        }

    }
    /// <summary>
    /// 设置界面文本内容
    /// </summary>
    private void SetText()
    {

        Btn_Register.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Register");
        Btn_Account.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Account");
        Btn_Visitor.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Visitor");
        Btn_ChangeID.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_ChangeID");
    }
    /// <summary>
    /// 设置相关内容
    /// </summary>
    private void SetContent()
    {
        Criterion.text = string.Empty;
        version.text = "1.2.0003";
        Server.transform.GetComponentInChildren<Text>().text = string.Empty;
    }
    public void Showup()
    {

        // Order matters: InitTween must create TWbuttons and TWtips before SetState and the final
        // PlayForward use them.
        StartPanel.Instance().Main.transform.localScale = Vector3.one;
        SetContent();
        SetText();
        InitTween();
        SetState();
        TWtips.PlayForward();

    }
    public void SetState()
    {
        Ifregistered = StartPanel.Instance().IfRegistered;
        Debug.Log("Ifregistered =" + Ifregistered);
        if (Ifregistered)
        {


            // The server button appears only when the user has at least one UUID, and its label
            // shows the last login server.
            if (Static.Server.User.UUIDS != null && Static.Server.User.UUIDS.Count > 0)
            {
                Server.transform.localScale = Vector3.one;
                Server.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Server_Server") + " | " + Static.Server.User.LastLoginServer;

            }
            else
            {
                Server.transform.localScale = Vector3.zero;
            }
            SetAccountWorld();
            // The welcome line and change-ID button are snapped to full scale, and the paused
            // TWwelcome is not played.
            Welcome.transform.localScale = Vector3.one;
            Btn_ChangeID.transform.localScale = Vector3.one;

            Tips.text = Multilingual.GetLanguage("UI_Enter");
            Btn_Enter.interactable = true;
        }
        else
        {
            Server.transform.localScale = Vector3.zero;
            // Unregistered: the option buttons scale in from zero over 0.3 s, and Enter stays
            // disabled.
            TWbuttons.PlayForward();

            Tips.text = string.Empty;
            Btn_Enter.interactable = false;
        }
    }

    private void ClickEnter()
    {
        SoundManager.instance.Play("btn-sure");
        Debug.Log("进入游戏");
        // Data is initialised and custom props are loaded before the scene change. The current
        // account is stored as LastAccount.
        Data.InitData();
        //进入游戏读取自定义道具信息
        PropManager.Instance.LoadNewProp();
        DataServerSend.GetFightServer();

        PlayerPrefs.SetString("LastAccount", Static.Server.User.Account);
        // A locked "Revolver" entry in Own sends the player to the Novice scene; otherwise the
        // Main scene loads.
        if (Static.Player.Own["Revolver"].isLock)
        {
            MySceneManager.LoadScene("Novice");
        }
        else
        {
            MySceneManager.LoadScene("Main");
        }

    }
    private void ClickServer()
    {
        SoundManager.instance.Play("btn-click");
        panel.ShowServer();
        gameObject.SetActive(false);
    }
    private void ClickRegister()
    {
        SoundManager.instance.Play("btn-click");
        panel.ShowRegister();
        gameObject.SetActive(false);
    }
    private void ClickAccount()
    {
        SoundManager.instance.Play("btn-click");
        panel.ShowLogin();
        gameObject.SetActive(false);
    }

    private void ClickVisitor()
    {
        SoundManager.instance.Play("btn-click");

        Debug.Log("ClickVisitor");
        LoginNS.Http.GuestRegister();

        // Unlike the other buttons, this one does not call panel; it only starts a guest
        // registration and hides this screen.
        gameObject.SetActive(false);
    }
    private void ClickChange()
    {
        SoundManager.instance.Play("btn-click");

        // Switches to the unregistered layout without changing Ifregistered. It hides the welcome
        // line and change-ID button, shows the option buttons at once, pauses the tip pulse and
        // disables Enter.
        Welcome.transform.localScale = Vector3.zero;
        Btn_ChangeID.transform.localScale = Vector3.zero;
        Buttons.transform.localScale = Vector3.one;
        Tips.text = string.Empty;
        TWtips.Pause();
        Btn_Enter.interactable = false;
    }

    private void SetAccountWorld()
    {
        Welcome.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("UI_Welcome") + "<color=#00D8FFFF>" + Static.Player.Name + "</color>";
    }
    private GameObject SettingPanel;
    private void ShowSetting()
    {
        SettingPanel.SetActive(true);
    }

    private bool inited = false;
}
