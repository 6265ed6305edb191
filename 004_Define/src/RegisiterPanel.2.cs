/*
 * Hosts the account panels for register, login, password change and guest entry, wiring each one
 * to itself and switching between them by a string key. InitPanel finds the four child panels,
 * gives each a back-reference, runs its init and shrinks it to zero scale, so every panel starts
 * hidden while still active. ShowGround reveals one panel. Closepanel and ChooseServer shrink the
 * register and login panels, deactivate this object and hand control back to the start panel. The
 * check methods are shared validators that the child panels call on their input.
 */
using UnityEngine;
using DG.Tweening;
using System.Text.RegularExpressions;

public class RegisiterPanel : MonoBehaviour
{
    public RegisterGround Registerground;
    public LoginGround Loginground;
    public ChangeKeyGround CKground;
    public VisitorPanel Visitorground;

    Tweener TWname;
    Tweener TWlogin;
    Tweener TWregister;
    Tweener[] TWarray;

    public StartPanel panel;

    #region 生命周期
    void Start()
    {


    }

    void Update()
    {

    }
    #endregion

    public void InitPanel()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        Registerground = transform.Find("RegisterGround").GetComponent<RegisterGround>();
        // The back-reference is set first because the child's input checks call these validators
        // through it.
        Registerground.panel = this;
        Registerground.InitGeg();
        Loginground = transform.Find("LoginGround").GetComponent<LoginGround>();
        Loginground.panel = this;
        Loginground.InitLogin();
        CKground = transform.Find("ChangeKeyGround").GetComponent<ChangeKeyGround>();
        CKground.panel = this;
        CKground.InitCK();
        Visitorground = transform.Find("VisitorGround").GetComponent<VisitorPanel>();
        Visitorground.panel = this;
        Visitorground.InitVisitor();
        Registerground.transform.localScale = Vector3.zero;
        Loginground.transform.localScale = Vector3.zero;
        CKground.transform.localScale = Vector3.zero;
        Visitorground.transform.localScale = Vector3.zero;
    }

    #region 子面板的状态管理
    public void ShowGround(string MSG)
    {
        Debug.Log(MSG);
        switch (MSG)
        {
            case "name":
                // Shows the start panel's own Register object, not a child of this panel.
                StartPanel.Instance().Register.gameObject.SetActive(true);
                StartPanel.Instance().Register.transform.localScale = Vector3.one;
                break;
            case "login":
                #region 展示登录界面
                Debug.Log("showlogin");
                Loginground.transform.localScale = Vector3.one;
                StartPanel.Instance().Register.transform.localScale = Vector3.one;
                Loginground.gameObject.SetActive(true);
                Loginground.Showup();
                #endregion
                break;
            case "register":
                #region 展示注册界面
                Registerground.gameObject.SetActive(true);
                Registerground.Showup();
                #endregion
                break;
            case "forget":
                #region 展示修改界面
                CKground.gameObject.SetActive(true);
                CKground.Showup();
                #endregion
                break;
            case "visitor":
                #region 游客模式注册
                Visitorground.gameObject.SetActive(true);
                // Shrinks the login panel so only the guest panel is visible.
                Loginground.transform.localScale = Vector3.zero;
                Visitorground.Showup();
                #endregion
                break;
            // Unknown keys are only logged, and the current panel stays as it is.
            default:
                #region 还是登录界面
                Debug.Log(MSG);
                #endregion
                break;
        }
    }
    public void HideGround()
    {
        Closepanel();
    }
    #endregion

    #region 子面板展示的状态管理
    private void Closepanel()
    {
        Registerground.transform.localScale = Vector3.zero;
        Loginground.transform.localScale = Vector3.zero;
        transform.gameObject.SetActive(false);
        panel.ShowMain();
    }

    public void ChooseServer()
    {
        Registerground.transform.localScale = Vector3.zero;
        Loginground.transform.localScale = Vector3.zero;
        transform.gameObject.SetActive(false);
        panel.ShowServer();
    }
    #endregion

    #region 合法性等检查
    public bool CheckLength(string msg)
    {
        var min = 6;
        var max = 14;//设置最长的长度
        // Accepts any 6 to 14 characters other than line breaks; the character content is checked
        // separately.
        return new Regex("^.{" + min + "," + max + "}$").IsMatch(msg);
    }

    public bool CheckLegal(string msg)
    {
        // Accepts letters and digits only, and requires at least one.
        return new Regex(@"^[A-Za-z0-9]+$").IsMatch(msg);
    }

    public bool CheckPhoneNumLegal(string msg)
    {
        // Accepts eleven digits: a 1, then one of 3, 4, 5, 7 or 8, then nine more digits.
        return new Regex(@"^1(3|4|5|7|8)\d{9}$").IsMatch(msg);
    }

    public bool CheckKeyLegal(string msg)
    {
        // Accepts 8 to 16 letters, digits or the caret, which is literal inside the class.
        // Combined with CheckLength, a password must be 8 to 14 such characters, so seven letters
        // pass CheckLength but fail here.
        return new Regex(@"^[0-9a-zA-Z^]{8,16}$").IsMatch(msg);
    }
    #endregion
}
