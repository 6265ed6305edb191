/*
 * Shows the visitor account that was just registered. InitVisitor finds the texts and the confirm
 * button, and Showup fills them from Static.Server.User and scales the panel in. Confirming hides
 * the panel and asks RegisiterPanel to choose a server.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 游客注册成功后显示生成的账号和密码，确认后去选服务器登录
/// </summary>
public class VisitorPanel : MonoBehaviour
{
    public RegisiterPanel panel;
    private Text Account;
    private Text Password;
    private Button Btn_Sure;

    public void InitVisitor()
    {
        LuaManager.Instance.InitLuaTable(GetType().Name);
        Account = transform.Find("Account/Text").GetComponent<Text>();
        Password = transform.Find("Password/Text").GetComponent<Text>();
        Btn_Sure = transform.Find("Btn_Sure").GetComponent<Button>();
        Btn_Sure.onClick.AddListener(ClickSure);
    }

    public void Showup()
    {
        HttpBean.User user = Static.Server.User;
        // With no user, both fields are blanked rather than left showing an earlier account.
        Account.text = user == null ? string.Empty : user.Account;
        Password.text = user == null ? string.Empty : user.Password;
        transform.localScale = Vector3.zero;
        transform.DOScale(Vector3.one, 0.3f);
    }

    /// <summary>
    /// 与手机注册通过后一样：记为已注册并打开服务器列表
    /// </summary>
    private void ClickSure()
    {
        SoundManager.instance.Play("btn-sure");
        transform.localScale = Vector3.zero;
        gameObject.SetActive(false);
        // The flag is set before ChooseServer, so it is already true when the server list opens.
        StartPanel.Instance().IfRegistered = true;
        panel.ChooseServer();
    }
}
