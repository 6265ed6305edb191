/*
 * Shows one mail in a pop-up inside the mailbox panel. InitRead caches the widgets by child path
 * and wires the close, confirm and collect buttons. ShowUP then activates the object, refreshes
 * the button labels in the current language, fills the fields and animates the pop-up in. Closing
 * only deactivates the object, so the cached references and listeners stay for the next ShowUP.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;

public class MailBoxRead : MonoBehaviour
{
    Image Ground;
    Button Btn_Close;
    Button Btn_Get;
    Button Btn_Confirm;
    Text TimeWord;
    Text From;
    Text MainTitle;
    Text Content;
    GameObject RewardObject;
    Text RewardTitle;
    List<BoxResultItem> RewardList;
    /// <summary>
    /// Must run before ShowUP.
    /// </summary>
    public void InitRead()
    {
        LuaManager.Instance.InitLuaTable(GetType().Name);
        Ground = transform.Find("Ground").GetComponent<Image>();
        Btn_Close = transform.Find("Ground/Pattern_Attachment/Btn_Close").GetComponent<Button>();
        Btn_Close.onClick.AddListener(ClickClose);
        Btn_Confirm = transform.Find("Ground/Pattern_Text/Btn_Confirm").GetComponent<Button>();
        Btn_Confirm.onClick.AddListener(ClickConfirm);
        Btn_Get = transform.Find("Ground/Pattern_Attachment/Btn_Get").GetComponent<Button>();
        Btn_Get.onClick.AddListener(ClickGot);
        TimeWord = transform.Find("Ground/Time").GetComponent<Text>();
        From = transform.Find("Ground/From").GetComponent<Text>();
        MainTitle = transform.Find("Ground/Title").GetComponent<Text>();
        Content = transform.Find("Ground/Content").GetComponent<Text>();
        RewardObject = transform.Find("Ground/Pattern_Attachment").gameObject;
        RewardTitle = transform.Find("Ground/Pattern_Attachment/Title").GetComponent<Text>();
    }
    public void ShowUP(int ID)
    {
        transform.gameObject.SetActive(true);
        // The root's scale is reset to one, while the Ground child below starts at zero and grows
        // to full size over 0.3 seconds with DOTween.
        transform.localScale = Vector3.one;
        // Labels are reloaded on every showing, so a language change made while the reader was
        // hidden still appears.
        Settext();
        SetContent(ID);
        Ground.transform.localScale = Vector3.zero;
        Ground.transform.DOScale(Vector3.one,0.3f);
    }
    void Settext()
    {
        Btn_Close.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Mailbox_Close");
        Btn_Confirm.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Mailbox_Confirm");
        Btn_Get.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Mailbox_Get");
    }
    void SetContent(int ID)
    {
        // The time and sender fields show only their localised labels, the title, body and reward
        // title are cleared, and the attachment area is shown.
        TimeWord.text = Multilingual.GetLanguage("Mailbox_Time") + string.Empty;
        From.text = Multilingual.GetLanguage("Mailbox_From") + string.Empty;
        MainTitle.text = string.Empty;
        Content.text = string.Empty;
        RewardObject.SetActive(true);
        RewardTitle.text = string.Empty;
    }

    void ClickClose()
    {
        SoundManager.instance.Play("btn-click");
        ClosePanel();
    }
    void ClickConfirm()
    {
        SoundManager.instance.Play("btn-sure");
        ClosePanel();
    }
    void ClickGot()
    {

    }
    void ClosePanel()
    {
        transform.gameObject.SetActive(false);
    }
}
