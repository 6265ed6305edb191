/*
 * Turns response objects into changes on the login, register and server screens. AddExecute puts
 * each object on a static concurrent queue, so callers on any thread can add to it. Update drains
 * that queue on the main thread every frame. ResponseHandler picks a branch by the object's
 * runtime type, then shows tips and toasts, stores remembered accounts in PlayerPrefs under
 * "AllAccount", and in most branches closes the Wait overlay. _Instance is set only in Start, so
 * Instance() returns null until this component has started.
 */
using System.Collections.Concurrent;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class UIManagerCore : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one queue, and objects queued before Start are kept until
    /// the first Update.
    /// </summary>
    static ConcurrentQueue<object> Execute = new ConcurrentQueue<object>();
    static UIManagerCore _Instance;
    UIManagerCore() { }
    // Use this for initialization
    void Start()
    {
        // The last component to run Start becomes the instance returned by Instance().
        _Instance = this;
    }
    public static UIManagerCore Instance()
    {
        return _Instance;
    }
    /// <summary>
    /// Any object is accepted; a type that ResponseHandler does not match reaches its final branch
    /// and is logged as an error.
    /// </summary>
    public void AddExecute(object response)
    {
        Execute.Enqueue(response);
    }
    void Update()
    {
        // Drains in FIFO order within one frame, and also takes items that are enqueued while the
        // loop runs.
        while (!Execute.IsEmpty)
        {
            object o = null;
            // If TryDequeue fails, nothing is handled and the loop checks IsEmpty again.
            if (Execute.TryDequeue(out o))//取出
            {
                ResponseHandler(o);
            }
        }
    }

    /// <summary>
    /// The type tests run in order and only the first match is handled. Enum codes arrive boxed and
    /// are matched by their enum type.
    /// </summary>
    void ResponseHandler(object response)
    {
        if (response is HttpBean.PhoneRegisterResponse)//注册
        {
            HttpBean.PhoneRegisterResponse phoneResponse = response as HttpBean.PhoneRegisterResponse;
            Json.Log(phoneResponse);
            // Every phone code, including default, falls through to the Wait.Off call after the
            // switch.
            switch (phoneResponse.Code)
            {
                case HttpBean.PhoneResponseCode.Phone_Default:
                    StartPanel.Instance().Register.CKground.ShowWarnning();
                    StartPanel.Instance().Register.Registerground.ShowWarnning();
                    break;
                case HttpBean.PhoneResponseCode.Phone_Number_Error:
                    StartPanel.Instance().Register.Registerground.ShowTips(Multilingual.GetLanguage("Toust_Phone_NumberError"));
                    StartPanel.Instance().Register.CKground.ShowTips(Multilingual.GetLanguage("Toust_Phone_NumberError"));
                    Toust.Pull(Multilingual.GetLanguage("Toust_Phone_NumberError"),1, 0.5f, 1);
                    break;
                case HttpBean.PhoneResponseCode.Phone_Code_Error:
                    StartPanel.Instance().Register.Registerground.ShowTips(Multilingual.GetLanguage("Toust_Phone_CodeError"));
                    StartPanel.Instance().Register.CKground.ShowTips(Multilingual.GetLanguage("Toust_Phone_CodeError"));
                    StartPanel.Instance().Register.Registerground.SetIconX();
                    StartPanel.Instance().Register.CKground.SetIconX();
                    Toust.Pull(Multilingual.GetLanguage("Toust_Phone_CodeError"), 1, 0.5f, 1);
                    break;
                case HttpBean.PhoneResponseCode.Phone_Code_TimeOut:
                    StartPanel.Instance().Register.Registerground.ShowTips(Multilingual.GetLanguage("Toust_Time_Out"));
                    StartPanel.Instance().Register.CKground.ShowTips(Multilingual.GetLanguage("Toust_Time_Out"));
                    StartPanel.Instance().Register.Registerground.SetIconX();
                    StartPanel.Instance().Register.CKground.SetIconX();
                    Toust.Pull(Multilingual.GetLanguage("Toust_Time_Out"), 1, 0.5f, 1);
                    break;
                case HttpBean.PhoneResponseCode.Phone_Code_Error_Many:
                    StartPanel.Instance().Register.Registerground.ShowTips(Multilingual.GetLanguage("Phone_Code_Error_Many"));
                    StartPanel.Instance().Register.CKground.ShowTips(Multilingual.GetLanguage("Phone_Code_Error_Many"));
                    StartPanel.Instance().Register.Registerground.SetIconX();
                    StartPanel.Instance().Register.CKground.SetIconX();
                    Toust.Pull(Multilingual.GetLanguage("Phone_Code_Error_Many"), 1, 0.5f, 1);
                    break;
                case HttpBean.PhoneResponseCode.Phone_Code_Pass:
                    // A passed code stores the returned user, marks the panel as registered and
                    // moves on to choosing a server before the account is remembered.
                    Static.Server.User = phoneResponse.user;
                    StartPanel.Instance().IfRegistered = true;
                    StartPanel.Instance().Register.ChooseServer();
                    StartPanel.AllAccount accounts = Json.Get<StartPanel.AllAccount>(PlayerPrefs.GetString("AllAccount"));
                    // An account that is already stored keeps its old password here, unlike the
                    // password reset branch, which overwrites it.
                    if (accounts.data.ContainsKey(Static.Server.User.Account)) { Debug.Log("重复注册"); }
                    else
                    {
                        accounts.AddItem(Static.Server.User.Account, Static.Server.User.Password);
                        PlayerPrefs.SetString("AllAccount", Json.GetJson(accounts));
                    }
                    break;
                case HttpBean.PhoneResponseCode.Phone_Code_NOT_Exsit:
                    StartPanel.Instance().Register.Registerground.ShowTips(Multilingual.GetLanguage("Toust_Phone_Empty"));
                    StartPanel.Instance().Register.CKground.ShowTips(Multilingual.GetLanguage("Toust_Phone_Empty"));
                    StartPanel.Instance().Register.Registerground.SetIconX();
                    StartPanel.Instance().Register.CKground.SetIconX();
                    Toust.Pull(Multilingual.GetLanguage("Toust_Phone_Empty"), 1, 0.5f, 1);
                    break;
                case HttpBean.PhoneResponseCode.Phone_Code_Account_Registered:
                    StartPanel.Instance().Register.Registerground.ShowTips(Multilingual.GetLanguage("Toust_Phone_Registered"));
                    StartPanel.Instance().Register.CKground.ShowTips(Multilingual.GetLanguage("Toust_Phone_Registered"));
                    StartPanel.Instance().Register.Registerground.ResetGotBtn();
                    StartPanel.Instance().Register.CKground.ResetGotBtn();
                    Toust.Pull(Multilingual.GetLanguage("Toust_Phone_Registered"), 1, 0.5f, 1);
                    break;
                case HttpBean.PhoneResponseCode.Phone_Code_Send:
                    Debug.Log("验证码已经发送");
                    StartPanel.Instance().Register.Registerground.ShowWarnning();
                    StartPanel.Instance().Register.CKground.ShowWarnning();
                    break;
                case HttpBean.PhoneResponseCode.Phone_Code_System_Error:
                    StartPanel.Instance().Register.Registerground.ShowTips(Multilingual.GetLanguage("Toust_System_Error"));
                    StartPanel.Instance().Register.CKground.ShowTips(Multilingual.GetLanguage("Toust_System_Error"));
                    StartPanel.Instance().Register.Registerground.ResetGotBtn();
                    StartPanel.Instance().Register.CKground.ResetGotBtn();
                    Toust.Pull(Multilingual.GetLanguage("Toust_System_Error"), 1, 0.5f, 1);
                    break;
                default:

                    break;
            }
            // Closes the wait overlay for every phone response code.
            Wait.Off();
        }
        else if (response is DataServerMessage.LoginResponse)//登录返回
        {
            DataServerMessage.LoginResponse loginResponse = response as DataServerMessage.LoginResponse;
            switch (loginResponse.LoginResponseCode)
            {
                case DataServerMessage.LoginResponseCode.LOGIN_DEFAULT:
                    break;
                case DataServerMessage.LoginResponseCode.LOGIN_SUCCESS://登录成功
                    Debug.Log("登录成功");
                    // With no last server, the server list is shown and the method returns, so
                    // ShowMain and Wait.Off below are skipped on this path.
                    if (Static.Server.User.LastLoginServer == null || Static.Server.User.LastLoginServer == string.Empty)
                    {
                        StartPanel.Instance().ShowServer();
                        return;
                    }
                    // Stored as account#password#server; for example, account a1, password p and
                    // server s2 give "a1#p#s2".
                    PlayerPrefs.SetString("LastLogin",
                        Static.Server.User.Account+"#"+
                        Static.Server.User.Password+"#"+
                        Static.Server.User.LastLoginServer);
                    // A null or whitespace-only player name changes nothing here, so the main
                    // panel is not shown on this path.
                    if (Static.Player.Name == null||
                        Static.Player.Name.Trim() == string.Empty)
                    {
                        //ChooseCharacterPanel中引用这个方法之后会有界面产生
                    }
                    else
                    {
                        StartPanel.Instance().Server.HideGround();
                        StartPanel.Instance().IfRegistered = true;
                        StartPanel.Instance().ShowMain();
                    }
                    // LOGIN_SUCCESS always returns from this branch, so only the other codes reach
                    // ShowMain and Wait.Off below.
                    return;
                case DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_NOEXIST://账号不存在
                    TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Account_Not_Exist"));
                    break;
                case DataServerMessage.LoginResponseCode.LOGIN_PASSWORD_ERROR://密码错误
                    TipPanel.TipItemShow(ToustString.Login_Password_Error);
                    break;
                case DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_ONLINE://已登录
                    TipPanel.TipItemShow(ToustString.Login_Account_Online);
                    break;
                case DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_UNACTIVE://被封
                    TipPanel.TipItemShow(ToustString.Login_Account_Lock);
                    break;
            }
            // Reached by LOGIN_DEFAULT, by the four failure codes and by any unlisted code.
            StartPanel.Instance().ShowMain();//将Loading界面置为false
            Wait.Off();
        }
        else if (response is HttpBean.ForgetResponse)
        {
            HttpBean.ForgetResponse forgetResponse = response as HttpBean.ForgetResponse;
            switch (forgetResponse.Code)
            {
                case HttpBean.ForgetResponseCode.Forget_Change_Success:
                    StartPanel.AllAccount accounts=Json.Get<StartPanel.AllAccount>(PlayerPrefs.GetString("AllAccount"));
                    // value holds the reset user as JSON. A reset overwrites the remembered
                    // password, so the next auto-fill uses the new one.
                    HttpBean.User reset = Json.Get<HttpBean.User>(forgetResponse.value);
                    // A known account gets the new password; an unknown one is added, so a reset
                    // is remembered either way.
                    if (accounts.data.ContainsKey(reset.Account))
                    {
                        accounts.data[reset.Account] = reset.Password;
                    }
                    else
                    {
                        accounts.AddItem(reset.Account, reset.Password);
                    }
                    PlayerPrefs.SetString("AllAccount", Json.GetJson(accounts));
                    break;
                // These codes have no action but still reach Wait.Off.
                case HttpBean.ForgetResponseCode.Forget_Default:
                    break;
                case HttpBean.ForgetResponseCode.Forget_Get_Check:
                    break;
            }
            Wait.Off();
        }
        else if (response is DataServerMessage.RegisterResponse)//注册返回
        {
            DataServerMessage.RegisterResponse registerResponse = response as DataServerMessage.RegisterResponse;
            switch (registerResponse.RegisterResponseCode)
            {
                case DataServerMessage.RegisterCode.REGISTER_NOTHING:
                    break;
                case DataServerMessage.RegisterCode.ACCOUNT_EXIST://账号重复
                    Toust.Pull(ToustString.Register_Account_Exist,1, 0.5f, 1);
                    break;
                case DataServerMessage.RegisterCode.ACCOUNT_ILLEGAL://账号不合法
                    Toust.Pull(ToustString.Register_Account_Illegal, 1, 0.5f, 1);
                    break;
                case DataServerMessage.RegisterCode.ACCOUNT_PASSWORD_ILLEGAL://密码不合法
                    Toust.Pull(ToustString.Register_Password_Illegal, 1, 0.5f, 1);
                    break;
                case DataServerMessage.RegisterCode.SQL_BUSY://账号库繁忙
                    Toust.Pull(ToustString.Register_Database_Busy, 1, 0.5f, 1);
                    break;
                case DataServerMessage.RegisterCode.SQL_TABLE_REPARI://账号库修复中
                    Toust.Pull(ToustString.Register_Table_Repari, 1, 0.5f, 1);
                    break;
                case DataServerMessage.RegisterCode.REGISTER_SUCCESS://注册成功
                    Debug.Log("游客注册成功");
                    Static.Player.Name = null;
                    // OnlyCode carries the new guest user as JSON.
                    HttpBean.User user=Json.Get<HttpBean.User>(registerResponse.OnlyCode);
                    Json.Log(user);
                    StartPanel.AllAccount allAccounts = Json.Get<StartPanel.AllAccount>(PlayerPrefs.GetString("AllAccount"));
                    // When no stored account list was parsed, a new list is started with this user
                    // as its only entry.
                    if (allAccounts == null)
                    {
                        allAccounts = new StartPanel.AllAccount();
                        allAccounts.AddItem(user.Account, user.Password);
                    }
                    else if (allAccounts.data.ContainsKey(user.Account)) {
                        Debug.Log("账号信息重复注册");
                    }
                    else allAccounts.AddItem(user.Account, user.Password);
                    // The list is written back in all three cases, including when the account was
                    // already present.
                    PlayerPrefs.SetString("AllAccount", Json.GetJson(allAccounts));
                    StartPanel.Instance().ShowVisitor();
                    break;
                default:
                    break;
            }
            Wait.Off();
        }
        else if (response is HttpBean.BindResponse)
        {
            HttpBean.BindResponse bindResponse = response as HttpBean.BindResponse;
            // Every bind code is matched but none has an action, and this branch leaves the wait
            // overlay as it is.
            switch (bindResponse.Code)
            {
                case HttpBean.BindResponseCode.Default:
                    break;
                case HttpBean.BindResponseCode.AccountNotExsit:
                    break;
                case HttpBean.BindResponseCode.PasswordError:
                    break;
                case HttpBean.BindResponseCode.PhoneNumberError:
                    break;
                case HttpBean.BindResponseCode.CheckCodeError:
                    break;
                case HttpBean.BindResponseCode.CheckCodeNotExsit:
                    break;
                case HttpBean.BindResponseCode.CheckCodeTimeOut:
                    break;
                case HttpBean.BindResponseCode.CheckCodeErrorToMany:
                    break;
                case HttpBean.BindResponseCode.BindSuccess:
                    break;
            }
        }
        else if (response is LoginNS.Http.Resp.Errortype)
        {
            LoginNS.Http.Resp.Errortype errortype = (LoginNS.Http.Resp.Errortype)response;
            // Only Noserver is handled, and only once a server list has been loaded; the register
            // panel is then swapped for the server panel.
            if (errortype == LoginNS.Http.Resp.Errortype.Noserver)
            {
                if (ServerPanel.serversList != null)
                {
                    StartPanel.Instance().Register.gameObject.SetActive(false);
                    StartPanel.Instance().ShowServer();
                    StartPanel.Instance().HideCover();
                }
            }
        }
        else if (response is DataServerMessage.GetServerResponseCode)
        {
            DataServerMessage.GetServerResponseCode code = (DataServerMessage.GetServerResponseCode)response;
            if (code == DataServerMessage.GetServerResponseCode.DATASERVER_SUCCESS)
            {
                // The refresh runs only after the server panel has been initialised and its
                // instance exists; it rebuilds the buttons and selects list button 1.
                if (ServerPanel.inited && ServerPanel.instance != null)
                {
                    Debug.LogError("刷新服务器");
                    ServerPanel.instance.InitListBtnsContent();
                    ServerPanel.instance.ClickListBtn(1);
                    ServerPanel.instance.HideCover();
                }
            }
        }
        else if (response is DataServerMessage.LoginResponseCode)
        {
            // A bare LoginResponseCode is a different type from LoginResponse and is handled here;
            // only success hides the cover and the register panel.
            DataServerMessage.LoginResponseCode code = (DataServerMessage.LoginResponseCode)response;
            if (code == DataServerMessage.LoginResponseCode.LOGIN_SUCCESS)
            {
                StartPanel.Instance().HideCover();
                StartPanel.Instance().Register.gameObject.SetActive(false);
            }
        }
        else
        {
            // Reached by every type that no branch above matches.
            Debug.LogError("Message Error!!!");
        }
    }
}
