/*
 * Agreement popup. InitAgreement wires the two buttons and Showup scales the popup in. Agreeing
 * stores the flag in PlayerPrefs and hands control back to StartPanel.JudgeState, while refusing
 * quits.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 用户协议：同意后记下 datacollect=agreed 并重新判断登录状态，拒绝则退出游戏
/// </summary>
public class UserAgreement : MonoBehaviour
{
    public StartPanel panel;
    private Button Btn_Agree;
    private Button Btn_Refuse;

    public void InitAgreement()
    {
        LuaManager.Instance.InitLuaTable(GetType().Name);
        Btn_Agree = transform.Find("Btn_Agree").GetComponent<Button>();
        Btn_Agree.onClick.AddListener(ClickAgree);
        Btn_Refuse = transform.Find("Btn_Refuse").GetComponent<Button>();
        Btn_Refuse.onClick.AddListener(ClickRefuse);
    }

    public void Showup()
    {
        transform.localScale = Vector3.zero;
        transform.DOScale(Vector3.one, 0.3f);
    }

    private void ClickAgree()
    {
        SoundManager.instance.Play("btn-sure");
        // The flag is stored before JudgeState runs, so any check it makes on the key already sees
        // the value.
        PlayerPrefs.SetString("datacollect", "agreed");
        gameObject.SetActive(false);
        panel.JudgeState();
    }

    private void ClickRefuse()
    {
        SoundManager.instance.Play("btn-click");
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
}
