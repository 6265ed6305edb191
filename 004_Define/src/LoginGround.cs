/*
 * Runs the account login form. InitLogin binds the buttons and input fields once. Showup then
 * localizes the texts, rebuilds the saved-account dropdown from PlayerPrefs and scales the form
 * in. Saved accounts come from the "AllAccount" JSON, which maps each account to its password, and
 * from "LastLogin", a '#'-separated value with the account first; both prefill the fields and fill
 * the dropdown of UsedIDItem rows. Edits to either field rerun CheckID or CheckKey, and ClickLog
 * rechecks both before reading IDstate and Keystate. The checks call into panel, so panel must be
 * set before any text changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Component on LoginGround/Content. RegisiterPanel.InitRegisterPanel finds it, assigns panel and
/// calls InitLogin before anything uses the cached references.
/// </summary>
public class LoginGround : MonoBehaviour
{
    private Button Btn_log;
    private Button Btn_Reg;
    private Button Btn_For;

    private Button Btn_More;
    private Button Btn_Hide;
    private Button Btn_Close;
    private Button Btn_QQ;
    private Button Btn_Weixin;

    private Text Title;
    private Text Tips;

    private Image Warnning;
    private Text Warntext;

    private InputField IDField;
    /// <summary>
    /// Validation code set by CheckID: 0 empty, 1 valid, 2 shorter than six characters, 3 long
    /// enough but containing characters other than ASCII letters and digits.
    /// </summary>
    private int IDstate;
    private InputField Key;
    /// <summary>
    /// Same codes as IDstate, set by CheckKey for the password field.
    /// </summary>
    private int Keystate;

    public RegisiterPanel panel;



    private string[] UsedID;

    /// <summary>
    /// Dropdown rows collected by SetUsedID. DeleteIDCallback removes a row from here when it
    /// destroys it.
    /// </summary>
    private List<UsedIDItem> UsedIDArray;
    private ScrollRect UsedScroll;
    /// <summary>
    /// True while the dropdown is open at Y scale 1. ClickMore reads it to choose between opening
    /// and closing.
    /// </summary>
    private bool ScrollState = false;

    /// <summary>
    /// Row waiting for the tip dialog's confirmation. DeleteID sets it and DeleteIDCallback reads
    /// it, because the callback takes no arguments.
    /// </summary>
    private UsedIDItem choosedDeleteIDItem;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 初始化登录界面
    /// </summary>
    public void InitLogin()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        Btn_log = transform.Find("Content/Btn_Login").GetComponent<Button>();
        // Listeners are added without clearing earlier ones, so each extra InitLogin call would
        // make every handler fire one more time.
        Btn_log.onClick.AddListener(() => { ClickLog(); });

        Btn_Reg = transform.Find("Content/Btn_Register").GetComponent<Button>();
        Btn_Reg.onClick.AddListener(() => { ClickReg(); });

        Btn_For = transform.Find("Content/Btn_PassLost").GetComponent<Button>();
        Btn_For.onClick.AddListener(() => { ClickFor(); });

        Btn_Close = transform.Find("Btn_Close").GetComponent<Button>();
        Btn_Close.onClick.AddListener(() => { ClickClose(); });

        Btn_QQ = transform.Find("Content/Btn_QQ").GetComponent<Button>();
        Btn_QQ.onClick.AddListener(() => { ClickQQ(); });

        Btn_Weixin = transform.Find("Content/Btn_Weixin").GetComponent<Button>();
        Btn_Weixin.onClick.AddListener(() => { ClickWeixin(); });


        IDField = transform.Find("Content/ID/InputField").GetComponent<InputField>();
        // Assigning IDField.text in code also fires this, which is how the prefills in InitScroll
        // and ClickId refresh IDstate.
        IDField.onValueChanged.AddListener((msg) => { CheckID(msg); });
        Key = transform.Find("Content/Key/InputField").GetComponent<InputField>();
        Key.onValueChanged.AddListener((msg) => { CheckKey(msg); });
        Title = transform.Find("Title/Text").GetComponent<Text>();
        Tips = transform.Find("Content/Tips").GetComponent<Text>();
        Warnning = transform.Find("Warnning").GetComponent<Image>();
        // The warning banner starts hidden. ShowWarnning activates it and CloseWarnning
        // deactivates it after the fade-out.
        Warnning.gameObject.SetActive(false);
        Warntext = Warnning.transform.Find("Text").GetComponent<Text>();


    }
    /// <summary>
    /// 设置界面文本内容
    /// </summary>
    private void Settext()
    {
        // Every key is resolved through Multilingual on each Showup, so a language change shows
        // the next time the form opens.
        Title.text = Multilingual.GetLanguage("Btn_Account");
        Btn_log.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("UI_Login");
        Btn_Reg.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("UI_Register");
        Btn_For.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_ForKey");
        IDField.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("Field_Account");
        Key.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("Field_Password");
        Tips.text = Multilingual.GetLanguage("UI_OthLogin");
    }
    /// <summary>
    /// 初始化滚动列表
    /// </summary>
    private void InitScroll()
    {
        Btn_More = transform.Find("Content/ID/Btn_More").GetComponent<Button>();
        Btn_More.onClick.AddListener(() => { ClickMore(); });
        // Starts the dropdown closed, with the arrow at 90 degrees and the list squashed to zero
        // height, the same end state Ckeckhidescroll produces.
        Btn_More.transform.localEulerAngles = new Vector3(0, 0, 90);
        UsedScroll = transform.Find("Content/ID/UsedScroll").GetComponent<ScrollRect>();
        UsedScroll.transform.localScale = new Vector3(1, 0, 1);
        ScrollState = false;


        StartPanel.AllAccount account = new StartPanel.AllAccount();
        // With no last-login record nothing is prefilled, and the dropdown is filled whenever at
        // least one account is saved.
        if (PlayerPrefs.GetString("LastLogin") == string.Empty)
        {
            account = Json.Get<StartPanel.AllAccount>(PlayerPrefs.GetString("AllAccount"));
            if (account.data.Count == 0)
            {
                // No saved accounts: the list is not rebuilt and Btn_More keeps its current scale.
                return;
            }
            Btn_More.transform.localScale = Vector3.one;
            List<string> temp = new List<string>();
            foreach (var key in account.data.Keys)
            {
                temp.Add(key);
            }
            // Rows appear in the reverse of the dictionary's enumeration order; keys a, b, c
            // become rows c, b, a.
            temp.Reverse();
            SetUsedID(temp);
        }

        else
        {
            account = Json.Get<StartPanel.AllAccount>(PlayerPrefs.GetString("AllAccount"));
            // The account is the first '#'-part, so "player1#x" gives lastAccount[0] = "player1".
            // It is prefilled only if that account is still saved.
            string[] lastAccount = PlayerPrefs.GetString("LastLogin").Split('#');
            if (account.data.ContainsKey(lastAccount[0]))
            {
                IDField.text = lastAccount[0];
                Key.text = account.data[lastAccount[0]];
                CheckID(IDField.text);
                CheckKey(Key.text);
            }
            else if (account.data.Keys.Count == 1)
            {
                foreach (var key in account.data.Keys)
                {
                    IDField.text = key;
                    Key.text = account.data[key];
                }
                CheckID(IDField.text);
                CheckKey(Key.text);
            }


            // In this branch the arrow is shown only with two or more saved accounts, since one
            // account leaves nothing to switch to.
            if (account.data.Keys.Count >= 2)
            {
                Btn_More.transform.localScale = Vector3.one;
                List<string> temp = new List<string>();
                foreach (var key in account.data.Keys)
                {
                    temp.Add(key);
                }
                temp.Reverse();
                SetUsedID(temp);
            }
            else
            {
                Btn_More.transform.localScale = Vector3.zero;
            }
        }
    }
    /// <summary>
    /// 如果有当前账号 设置为当前账号  
    /// </summary>
    public void SetCurrentID()
    {
        IDField.text = "currentID";
    }
    /// <summary>
    /// 清空物体
    /// </summary>
    private void ClearUsedIDItems()
    {
        // Unity defers Destroy to the end of the frame, so the old rows still exist when this
        // method returns.
        var items = UsedScroll.content.GetComponentsInChildren<UsedIDItem>();
        foreach (var o in items)
        {
            Destroy(o.gameObject);
        }
    }
    /// <summary>
    /// 设置使用过的账号
    /// </summary>
    /// <param name="temp"></param>
    private void SetUsedID(List<string> temp)
    {
        ClearUsedIDItems();
        for (int i = 0; i < temp.Count; i++)
        {
            var item = GenericityPool<UsedIDItem>.Instantiate("UI", "Login", "UsedIDItem", Vector3.one, Quaternion.identity);

            // Passing worldPositionStays false keeps the row's local layout under the scroll
            // content.
            item.transform.SetParent(UsedScroll.content, false);
            item.InitItem();
            // Ground gives the row a reference back to this form, whose public ClickId and
            // DeleteID take the row's account or the row itself.
            item.Ground = this;

            item.SetText(temp[i]);
            Debug.Log(temp[i] + "   " + IDField.text);
            // Only the row whose text equals the current ID field gets the mark. Account keys are
            // unique, so at most one row is marked.
            if (temp[i] == IDField.text)
            {
                item.SetMarkActive(true);
            }
            else
            {
                item.SetMarkActive(false);
            }
        }
        UsedIDArray = new List<UsedIDItem>(UsedScroll.transform.GetComponentsInChildren<UsedIDItem>());
    }
    /// <summary>
    /// 点击UsedItem 设置为当前账号
    /// </summary>
    /// <param name="msg"></param>
    public void ClickId(string msg)
    {
        // Snaps the list shut and rotates the arrow back to 90 degrees. Btn_log raycasts are left
        // as the open list set them.
        ClearUsedIDMarks();
        Btn_More.transform.DOLocalRotate(new Vector3(0, 0, 90), 0.2f);
        UsedScroll.transform.localScale = new Vector3(1, 0, 1);
        IDField.text = msg;
        // The password is read again from the saved JSON. Setting both texts fires onValueChanged,
        // so IDstate and Keystate follow the chosen account.
        Key.text = Json.Get<StartPanel.AllAccount>(PlayerPrefs.GetString("AllAccount")).data[msg];
        ScrollState = false;
    }
    /// <summary>
    /// 删除账号
    /// </summary>
    /// <param name="idItem"></param>
    public void DeleteID(UsedIDItem idItem)
    {
        SoundManager.instance.Play("TitleClear");
        // The localized prompt is split on '|' into the text before and after the account name. It
        // needs at least one '|', or str[1] is out of range.
        string[] str = Multilingual.GetLanguage("UI_ID_Delete_Tips").Split('|');

        string msg = "<size=35>" + str[0] + "<color=#ff611b>" + idItem.IDtext.text + "</color>" + str[1] + " </size>";
        choosedDeleteIDItem = idItem;
        // Deletion happens only if the dialog confirms. The null argument is passed as the
        // dialog's other callback.
        TipPanel.TipPanelShow(msg, DeleteIDCallback, null);


    }
    /// <summary>
    /// 确认删除回调
    /// </summary>
    public void DeleteIDCallback()
    {
        Debug.LogError("callback");
        StartPanel.AllAccount account = Json.Get<StartPanel.AllAccount>(PlayerPrefs.GetString("AllAccount"));
        if (account == null)
        {

        }
        else
        {
            // The fields are cleared first if the deleted account is the one on screen, which also
            // resets both states to 0.
            if (choosedDeleteIDItem.IDtext.text == IDField.text)
            {
                ClearAllInput();
            }
            account.RemoveItem(choosedDeleteIDItem.IDtext.text);
            UsedIDArray.Remove(choosedDeleteIDItem);
            Destroy(choosedDeleteIDItem.gameObject);
            // The updated account map is written back to AllAccount. LastLogin is not changed.
            PlayerPrefs.SetString("AllAccount", Json.GetJson(account));
        }

    }
    /// <summary>
    /// Hides the Mark child of each row. The null check skips rows Unity has already destroyed.
    /// </summary>
    private void ClearUsedIDMarks()
    {
        foreach (var item in UsedIDArray)
        {
            if (item != null)
            {
                item.transform.Find("Mark").gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 展示Ground
    /// </summary>
    public void Showup()
    {

        // Texts and the dropdown are rebuilt before the scale-in. The closing CheckID and CheckKey
        // calls set both states to 0 even when the fields were prefilled, so ClickLog's own
        // recheck decides.
        Settext();
        InitScroll();
        this.transform.localScale = Vector3.zero;
        this.transform.DOScale(Vector3.one, 0.3f);
        CheckID(string.Empty);
        CheckKey(string.Empty);
    }
    /// <summary>
    /// 点击登录
    /// </summary>
    private void ClickLog()
    {
        SoundManager.instance.Play("btn-sure");
        // Example: ID "abc" gives IDstate 2 and the UI_UserError warning. ID "abc123" with
        // password "pass!word" gives states 1 and 3, which match no branch, so no warning appears.
        CheckID(IDField.text);
        CheckKey(Key.text);

        if (IDstate == 1 && Keystate == 1)
        {
            Debug.LogError("**********************");
            // An account matching LastLogin while DataClient is connected goes straight to the
            // main screen, marked as registered. Any other valid pair shows the cover and sends an
            // HTTP login.
            if (IsCurrentAccount(IDField.text))
            {

                StartPanel.Instance().Register.gameObject.SetActive(false);
                StartPanel.Instance().IfRegistered = true;
                StartPanel.Instance().Main.Ifregistered = true;
                StartPanel.Instance().ShowMain();
            }
            else
            {
                StartPanel.Instance().ShowCover();
                LoginNS.Http.Login(IDField.text, Key.text, null, true, true);
            }
        }

        else if (IDstate == 0)
        {
            // The ID is checked before the password, so each click shows at most one warning.
            ShowWarnning(Multilingual.GetLanguage("Field_Account"));

        }
        else if (IDstate == 2)
        {
            ShowWarnning(Multilingual.GetLanguage("UI_UserError"));

        }
        else if (Keystate == 0)
        {
            ShowWarnning(Multilingual.GetLanguage("Field_Password"));

        }
        else if (Keystate == 2)
        {
            ShowWarnning(Multilingual.GetLanguage("UI_UserError"));
        }

    }
    /// <summary>
    /// True only while DataClient reports a connection and the account equals the first '#'-part of
    /// LastLogin. An empty LastLogin splits into one empty part, which a valid non-empty account
    /// never matches.
    /// </summary>
    private bool IsCurrentAccount(string account)
    {
        if (DataClient.DataClient.IsConnection)
        {
            string[] currentAccount = PlayerPrefs.GetString("LastLogin").Split('#');
            Debug.LogError("account :" + account + "  ---- " + currentAccount[0]);
            if (account == currentAccount[0])
            {
                return true;
            }

        }

        return false;
    }
    /// <summary>
    /// 展示
    /// </summary>
    /// <param name="msg"></param>
    private void ShowWarnning(string msg)
    {
        // Fades the banner to black with alpha 140 over 0.3 s. Invoke runs HideWarn 1.3 s later,
        // which fades the banner out in 0.5 s and then calls CloseWarnning.
        Warnning.gameObject.SetActive(true);
        Warntext.text = msg;
        Warntext.color = new Color(255f, 255f, 255f, 255f);
        Warnning.color = new Color32(0, 0, 0, 0);
        Warnning.DOColor(new Color32(0, 0, 0, 140), 0.3f);
        Invoke("HideWarn", 1.3f);
    }
    /// <summary>
    /// 隐藏
    /// </summary>
    private void HideWarn()
    {
        Warntext.text = string.Empty;
        Warnning.DOColor(new Color32(0, 0, 0, 0), 0.5f).OnComplete(CloseWarnning);
    }
    /// <summary>
    /// 关闭
    /// </summary>
    private void CloseWarnning()
    {
        Warnning.gameObject.SetActive(false);
    }
    /// <summary>
    /// 点击注册
    /// </summary>
    private void ClickReg()
    {
        SoundManager.instance.Play("btn-sure");
        // Shrinks this form while RegisiterPanel shows another one. The string must match one of
        // ShowGround's names.
        transform.DOScale(Vector3.zero, 0.5f);
        panel.ShowGround("register");
    }
    /// <summary>
    /// 点击忘记密码
    /// </summary>
    private void ClickFor()
    {
        SoundManager.instance.Play("btn-click");
        transform.DOScale(Vector3.zero, 0.5f);
        panel.ShowGround("forget");
    }
    /// <summary>
    /// 点击关闭
    /// </summary>
    private void ClickClose()
    {
        SoundManager.instance.Play("btn-click");
        // Closes the dropdown and restores login raycasts before handing control back to the main
        // screen.
        Ckeckhidescroll();
        panel.HideGround();
    }
    /// <summary>
    /// 点击更多显示账号
    /// </summary>
    private void ClickMore()
    {
        SoundManager.instance.Play("btn-click");

        // When open, the arrow turns a further 90 degrees relative and the list shrinks. When
        // closed, the arrow turns to 0 and the list grows. The OnComplete handlers then snap
        // scale, angle, ScrollState and raycasts to their exact end values.
        if (ScrollState)
        {
            Btn_More.transform.DOLocalRotate(new Vector3(0, 0, 90), 0.2f).SetRelative();
            UsedScroll.transform.DOScaleY(0, 0.2f).OnComplete(Ckeckhidescroll);
        }
        else
        {
            Btn_More.transform.DOLocalRotate(new Vector3(0, 0, 0), 0.2f);
            UsedScroll.transform.DOScaleY(1, 0.2f).OnComplete(Checkshowscroll);
        }



    }
    private void ClearAllInput()
    {
        IDField.text = string.Empty;
        Key.text = string.Empty;
        CheckID(string.Empty);
        CheckKey(string.Empty);
    }
    #region 用户辅助方法
    /// <summary>
    /// 检查账号列表显示状态
    /// </summary>
    private void Checkshowscroll()
    {

        UsedScroll.transform.localScale = Vector3.one;

        Btn_More.transform.localEulerAngles = Vector3.zero;
        ScrollState = true;
        // Btn_log stops receiving raycasts while the list is open. Ckeckhidescroll turns them back
        // on.
        Btn_log.image.raycastTarget = false;
    }
    /// <summary>
    /// 检查账号列表隐藏状态
    /// </summary>
    private void Ckeckhidescroll()
    {
        UsedScroll.transform.localScale = new Vector3(1, 0, 1);
        Btn_More.transform.localEulerAngles = new Vector3(0, 0, 90);
        ScrollState = false;
        Btn_log.image.raycastTarget = true;
    }
    #endregion
    #region 用户验证
    /// <summary>
    /// 检查账号
    /// </summary>
    /// <param name="msg"></param>
    private void CheckID(string msg)
    {
        // Checks run in order: empty, then panel.CheckLength (at least six characters), then
        // panel.CheckLegal (ASCII letters and digits only). For example, "" gives 0, "ab1" gives
        // 2, "abc_123" gives 3 and "abc123" gives 1.
        IDstate = -1;
        if (msg.Length == 0)
        {
            IDstate = 0;
        }
        else if (panel.CheckLength(msg))
        {
            if (panel.CheckLegal(msg))
            {
                IDstate = 1;
            }
            else
            {
                IDstate = 3;
            }
        }
        else
        {
            IDstate = 2;
        }
    }
    /// <summary>
    /// 检查密码
    /// </summary>
    /// <param name="msg"></param>
    private void CheckKey(string msg)
    {
        // Same order and codes as CheckID, applied to the password.
        Keystate = -1;
        if (msg.Length == 0)
        {
            Keystate = 0;
        }
        else if (panel.CheckLength(msg))
        {
            if (panel.CheckLegal(msg))
            {
                Keystate = 1;
            }
            else
            {
                Keystate = 3;
            }
        }
        else
        {
            Keystate = 2;
        }
    }
    #endregion

    private void ClickQQ()
    {

    }
    private void ClickWeixin()
    {

    }
}
