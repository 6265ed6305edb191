/*
 * Runs phone registration with a phone number, a password and its repeat, and an SMS code, grading
 * each on every edit with a tick or cross icon. InitGeg binds the widgets and must run before
 * Showup, which resets all fields and states. The panel reference must be set before that, because
 * the ID and password checks call its validators. CheckID, CheckKey and CheckRekey each end in
 * CheckGot, which unlocks the code button only when those three pass and no cooldown is running.
 * ClickGot requests a code and starts a cooldown that FixedUpdate counts down. ClickReg sends the
 * registration only when all four states pass; otherwise it shows the tip for the first failing
 * field.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Linq;
using System.Text;

#region 黑白根标签专用的注册界面
public class RegisterGround : MonoBehaviour
{
    public Button Btn_Reg; //注册
    public Button Btn_Get; //获取验证码

    public Image GetMark; //冷却遮罩
    private Text GetTime; //冷却时间文字
    private Button Btn_Close; //关闭

    private Text Title;

    private InputField IDfield; //账户输入框(需要限制为手机号码规格)
    private InputField Keyfield; //密码输入框
    private InputField Rekeyfield; //确认密码输入框
    private InputField Codefield; //验证码输入框

    private Image Tips; //输入框提示错误

    private Text Tipword; //输入框错误文字

    private Image Warnning; //警告面板

    private Text WarnText; //警告面板内容
    private Button WarnConfirm; //警告面板确认按钮

    private int IDstate = -1; //账户是否合法 0未输入 1通过 3手机号规则不匹配
    private int Keystate = -1; //密码是否合法   1通过 2密码长度不匹配 3包含特殊字符
    private int Rekeystate = -1; //是否与密码一致  1通过 2不通过
    /// <summary>
    /// Code grade from CheckCode: 0 means empty, 1 means exactly six characters, and 2 means any
    /// other length.
    /// </summary>
    private int Codestate = -1;

    public RegisiterPanel panel; //对注册面板的引用

    /// <summary>
    /// Seconds of cooldown left. Any negative value means no cooldown, and -10 is the idle marker.
    /// </summary>
    float WaitCode;

    float CoolDown;

    #region 生命周期
    private void Start()
    {
        // Starts idle so FixedUpdate does nothing and CheckGot is free to unlock the button.
        WaitCode = -10f;
    }

    private void FixedUpdate()
    {
        if (WaitCode < 0f)
        {
            return;
        }
        else
        {
            // When called from FixedUpdate, Time.deltaTime returns the fixed timestep, so each
            // call subtracts one step.
            WaitCode -= Time.deltaTime;
            // The cast truncates toward zero, so 120.98 shows "120s". Any value from just below 0
            // up to under 1 gives 0, which SetTimeWord treats as the end of the cooldown.
            SetTimeWord((int)WaitCode);
        }

    }
    #endregion

    public void InitGeg()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        Btn_Reg = transform.Find("Content/Btn_Register").GetComponent<Button>();
        Btn_Reg.onClick.AddListener(ClickReg);
        Btn_Get = transform.Find("Content/Btn_Get").GetComponent<Button>();
        Btn_Get.onClick.AddListener(ClickGot);

        // The mask and its countdown text sit on the code button, and CheckGot reads the mask's
        // active state to tell whether the button is locked.
        GetMark = Btn_Get.transform.Find("Image").GetComponent<Image>();
        GetTime = GetMark.transform.Find("Time").GetComponent<Text>();

        GetTime.text = string.Empty;

        Btn_Close = transform.Find("Btn_Close").GetComponent<Button>();
        Btn_Close.onClick.AddListener(ClickClose);

        Title = transform.Find("Title/Text").GetComponent<Text>();

        IDfield = transform.Find("Content/ID/InputField").GetComponent<InputField>();
        IDfield.onValueChanged.AddListener(CheckID);
        Keyfield = transform.Find("Content/Key/InputField").GetComponent<InputField>();
        Keyfield.onValueChanged.AddListener(CheckKey);
        Rekeyfield = transform.Find("Content/Rekey/InputField").GetComponent<InputField>();
        Rekeyfield.onValueChanged.AddListener(CheckRekey);
        Codefield = transform.Find("Content/Code/InputField").GetComponent<InputField>();
        Codefield.onValueChanged.AddListener(CheckCode);

        Tips = transform.Find("Tips").GetComponent<Image>();
        Tipword = transform.Find("Tips/Text").GetComponent<Text>();

        Warnning = transform.Find("Warnning").GetComponent<Image>();
        WarnText = transform.Find("Warnning/Text").GetComponent<Text>();
        WarnConfirm = Warnning.transform.Find("Btn_Confirm").GetComponent<Button>();
        Warnning.gameObject.SetActive(false);
        WarnConfirm.onClick.AddListener(ClickConfirm);
    }

    private void Settext()
    {
        Debug.Log("asdasdasdasdas");
        Btn_Reg.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("UI_Register");
        Btn_Get.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("UI_GetCode");
        WarnConfirm.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Btn_Sure");
        Title.text = Multilingual.GetLanguage("Btn_Register");
        WarnText.text = Multilingual.GetLanguage("UI_CodeSended");
        IDfield.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("Field_Account");
        // Clearing a field fires onValueChanged only if its text changed, which is why Showup also
        // calls each check directly.
        IDfield.text = string.Empty;
        Keyfield.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("UI_PasswordInput_Tips");
        Keyfield.text = string.Empty;
        Rekeyfield.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("UI_PasswordConfirmInput_Tips");
        Rekeyfield.text = string.Empty;
        Codefield.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("UI_InputCode");
        Codefield.text = string.Empty;
    }

    public void Showup()
    {
        Settext();
        transform.localScale = Vector3.zero;
        transform.DOScale(Vector3.one, 0.3f);
        // These direct calls reset every state and icon even when the fields were already empty.
        CheckID(string.Empty);
        CheckKey(string.Empty);
        CheckRekey(string.Empty);
        CheckCode(string.Empty);
        Tips.gameObject.SetActive(false);
        Warnning.gameObject.SetActive(false);
        Warnning.transform.localScale = Vector3.zero;
        // Locks the code button after the checks; CheckGot only toggles it when the mask state
        // changes.
        Btn_Get.interactable = false;
    }

    #region 关注状态图标的实现板块
    private void CheckID(string msg)
    {
        // Each field's tick and cross icons sit under State, next to the field.
        GameObject Tg = IDfield.transform.parent.Find("State/True").gameObject;
        GameObject Fg = IDfield.transform.parent.Find("State/False").gameObject;
        IDstate = -1;
        if (msg.Length == 0)
        {
            IDstate = 0;
            Tg.SetActive(false);
            Fg.SetActive(false);
        }
        else if (panel.CheckPhoneNumLegal(msg))
        {
            IDstate = 1;
            Tg.SetActive(true);
            Fg.SetActive(false);
        }
        else
        {
            IDstate = 3;
            Tg.SetActive(false);
            Fg.SetActive(true);
        }
        CheckGot();
    }

    private void CheckKey(string msg)
    {
        GameObject Tg = Keyfield.transform.parent.Find("State/True").gameObject;
        GameObject Fg = Keyfield.transform.parent.Find("State/False").gameObject;
        Debug.Log("CheckKey");
        Keystate = -1;
        if (msg.Length == 0)
        {
            Keystate = 0;
            Tg.SetActive(false);
            Fg.SetActive(false);
            Debug.Log(msg + "密码并未输入");
        }
        else if (panel.CheckLength(msg))
        {
            // Length is tested before content, so an entry of the wrong length is state 2 even if
            // it has illegal characters. For example, "abc1234" (7 characters) passes the length
            // test but fails CheckKeyLegal, which makes it state 3.
            if (panel.CheckKeyLegal(msg))
            {
                Keystate = 1;
                Tg.SetActive(true);
                Fg.SetActive(false);
            }
            else
            {
                Keystate = 3;
                Tg.SetActive(false);
                Fg.SetActive(true);
            }
        }
        else
        {
            Keystate = 2;
            Tg.SetActive(false);
            Fg.SetActive(true);
        }
        // The repeat is checked again against the new password; it ends in CheckGot.
        CheckRekey(Rekeyfield.text);
    }

    private void CheckRekey(string msg) //需要密码输入正确才行
    {
        GameObject Tg = Rekeyfield.transform.parent.Find("State/True").gameObject;
        GameObject Fg = Rekeyfield.transform.parent.Find("State/False").gameObject;
        Rekeystate = -1;
        if (msg.Length == 0)
        {
            Tg.SetActive(false);
            Fg.SetActive(false);
            Rekeystate = 0;
        }
        else if (Keyfield.transform.parent.Find("State/False").gameObject.activeSelf)
        {
            Rekeystate = 2;
            Tg.SetActive(false);
            Fg.SetActive(true);
        }
        else if (msg == Keyfield.text)
        {
            Rekeystate = 1;
            Tg.SetActive(true);
            Fg.SetActive(false);
        }
        else
        {
            Rekeystate = 2;
            Tg.SetActive(false);
            Fg.SetActive(true);
        }
        // CheckKey runs this again whenever the password changes.
        CheckGot();
    }
    #endregion

    /// <summary>
    /// The code button unlocks only when phone, password and repeat are all valid and no code
    /// cooldown is running, and toggles only on a change of mask state to avoid repeated switching.
    /// </summary>
    private void CheckGot()
    {
        if (IDstate == 1 && Keystate == 1 && Rekeystate == 1 && WaitCode < 0f)
        {
            if (GetMark.gameObject.activeSelf)
            {
                GetMark.gameObject.SetActive(false);
                Btn_Get.interactable = true;
            }
        }
        else
        {
            if (!GetMark.gameObject.activeSelf)
            {
                GetMark.gameObject.SetActive(true);
                Btn_Get.interactable = false;
            }
        }
    }

    private void CheckCode(string msg) //验证码需要保护到没有输入的情况
    {
        GameObject Tg = Codefield.transform.parent.Find("State/True").gameObject;
        GameObject Fg = Codefield.transform.parent.Find("State/False").gameObject;
        Codestate = -1;
        if (msg.Length == 0)
        {
            Codestate = 0;
            Tg.SetActive(false);
            Fg.SetActive(false);
        }
        else if (msg.Length < 6)
        {
            Codestate = 2;
            Tg.SetActive(false);
            Fg.SetActive(false);
        }
        else if (msg.Length == 6)
        {
            Codestate = 1;
            Tg.SetActive(false);
            Fg.SetActive(false);
        }
        else if (msg.Length > 6)
        {
            Codestate = 2;
            Tg.SetActive(false);
            Fg.SetActive(true);
        }
    }

    /// <summary>
    /// Turns the code's cross icon on; it stays on until the next code edit regrades the field.
    /// </summary>
    public void SetIconX()
    {
        GameObject Fg = Codefield.transform.parent.Find("State/False").gameObject;
        Fg.SetActive(true);
    }

    private void ClickReg()
    {
        SoundManager.instance.Play("btn-sure");
        // All four states must be 1. The code is judged here only by its length before
        // PhoneRegister is called.
        if (IDstate == 1 && Keystate == 1 && Rekeystate == 1 && Codestate == 1)
        {
            LoginNS.Http.PhoneRegister(IDfield.text, Keyfield.text, Codefield.text);
        }
        else
        {
            //输入框规则没有通过    
            if (IDstate == 0)
            {
                // Tips follow a fixed priority of account, then password, then repeat, then code,
                // so only the first failure is shown.
                ShowTips(Multilingual.GetLanguage("Field_Account"));
            }
            else if (IDstate == 2)
            {
                ShowTips(Multilingual.GetLanguage("UI_AccountError"));
            }
            else if (IDstate == 3)
            {
                ShowTips(Multilingual.GetLanguage("UI_AccountError"));
            }
            else if (Keystate == 0)
            {
                ShowTips(Multilingual.GetLanguage("Field_Password"));
            }
            else if (Keystate == 2)
            {
                ShowTips(Multilingual.GetLanguage("Toust_Password_Illegal"));
            }
            else if (Keystate == 3)
            {
                // Password state 3 produces a tip with empty text, so the overlay fades in with no
                // message.
                ShowTips(string.Empty);
            }
            else if (Rekeystate == 0)
            {
                ShowTips(Multilingual.GetLanguage("UI_PasswordConfirmInput_Tips"));
            }
            else if (Codestate == 0)
            {
                ShowTips(Multilingual.GetLanguage("UI_InputCode"));
            }
            else if (Codestate == 2)
            {
                ShowTips(Multilingual.GetLanguage("UI_CodeError"));
            }
        }
    }

    #region GotCode
    /// <summary>
    /// Ends any cooldown and unlocks the button at once, without consulting the input states.
    /// </summary>
    public void ResetGotBtn()
    {
        Btn_Get.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("UI_GetCode");
        WaitCode = -10f;
        GetMark.gameObject.SetActive(false);
        Btn_Get.interactable = true;
    }
    private void ClickGot()
    {
        SoundManager.instance.Play("btn-sure");
        Debug.Log("获取验证码" + IDstate + " " + Keystate + " " + Rekeystate);
        if (IDstate == 1 && Keystate == 1 && Rekeystate == 1)
        {
            Btn_Get.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("UI_CodeHaveSent");
            LoginNS.Http.GetShortMessage(IDfield.text);
            // The value 121 makes the first truncated tick show "120s", and the countdown ends
            // when the truncated value reaches 0.
            WaitCode = 121f;
            Debug.Log(WaitCode);
            GetMark.gameObject.SetActive(true);
            Btn_Get.interactable = false;
        }
    }

    private void SetTimeWord(int number)
    {
        GetTime.text = number.ToString() + "s";
        if (number == 0)
        {
            Btn_Get.interactable = true;
            GetMark.gameObject.SetActive(false);
            Btn_Get.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("UI_GetCode");
            // Resetting to -10 stops FixedUpdate from ticking and lets CheckGot unlock the button
            // again.
            WaitCode = -10f;
        }
    }
    #endregion

    private void ClickClose()
    {
        SoundManager.instance.Play("btn-click");
        // Hides this panel by scale before the parent closes the whole register panel and returns
        // to the main view.
        transform.transform.localScale = Vector3.zero;
        panel.HideGround();
    }

    private void ClickConfirm()
    {
        SoundManager.instance.Play("btn-sure");
        CheckClose();
    }

    #region Warnning
    public void ShowWarnning()
    {
        Debug.Log("展示warnnning面板");

        Warnning.gameObject.SetActive(true);
        // The warning grows from the zero scale set by Showup or CheckClose, and CheckOpen pins
        // the scale to one after the tween.
        Warnning.transform.DOScale(Vector3.one, 0.3f).OnComplete(CheckOpen);
    }
    public void ShowTips(string msg)
    {
        Tips.gameObject.SetActive(true);
        Tipword.text = msg;
        Tipword.color = new Color(255, 255, 255, 255);
        Tips.color = new Color32(0, 0, 0, 0);
        Tips.DOColor(new Color32(0, 0, 0, 140), 0.3f);
        // Each call schedules its own HideTips for 1.3 s later, which is 1 s after the fade-in
        // ends.
        Invoke("HideTips", 1.3f);
    }
    private void HideTips()
    {
        Tipword.text = string.Empty;
        Tips.transform.GetComponent<Image>().DOColor(new Color32(0, 0, 0, 0), 0.5f).OnComplete(CloseTips);
    }

    private void CloseTips()
    {
        Tips.gameObject.SetActive(false);
    }

    private void CheckClose()
    {
        // Confirm only shrinks the warning; it stays active, and ShowWarnning grows it again.
        Warnning.transform.localScale = Vector3.zero;
    }

    private void CheckOpen()
    {
        Warnning.transform.localScale = Vector3.one;
    }
    #endregion
}
#endregion
