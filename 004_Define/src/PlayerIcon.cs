/*
 * Runs the icon-choosing popup of the player panel. InitIconpanel finds the child UI, adds a click
 * handler to each icon button in the scroll view and marks the first one as picked. Showup grows
 * the popup in and sets its localized text, and picking an icon moves the Mark highlight and
 * previews its sprite. Confirming hands the sprite to the parent PlayerPanel and hides the popup.
 * InitIconpanel must run before Showup, and parent must be set before confirming.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PlayerIcon : MonoBehaviour
{
    private Image IconGround;
    private Image IconChoosen;
    private Text Tips;
    private Button IconConfirm;
    private List<Button> IconList;
    private ScrollRect IconScroll;
    private Button PickedIcon;
    private string PickedSpriteName;
    /// <summary>
    /// Set by PlayerPanel after InitIconpanel; ClickIconConfirm reports the picked sprite to it.
    /// </summary>
    public PlayerPanel parent;
    public List<string> IconsAll;
    public void InitIconpanel()
    {
        this.IconGround = transform.Find("Ground").GetComponent<Image>();
        this.Tips = transform.Find("Ground/Tips").GetComponent<Text>();
        this.IconChoosen = transform.Find("Ground/Choosen").GetComponent<Image>();
        this.IconScroll = transform.Find("Ground/IconScroll").GetComponent<ScrollRect>();
        this.IconConfirm = transform.Find("Ground/Btn_Confirm").GetComponent<Button>();
        this.IconConfirm.onClick.AddListener(ClickIconConfirm);
        this.IconList = new List<Button>();
        this.IconsAll = new List<string>();
        InitIconsAll();
        PickedSpriteName = null;
    }
    public void Showup()
    {
        this.transform.localScale = Vector3.one;
        this.IconGround.transform.localScale = Vector3.zero;
        // Starts from zero scale and tweens to full size over 0.3 seconds; ShowIcon then fixes the
        // scale at one.
        this.IconGround.transform.DOScale(Vector3.one, 0.3f).OnComplete(ShowIcon);

        this.Tips.text = Multilingual.GetLanguage("UI_Icon_Tips");
        this.IconConfirm.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Sure");
    }
    private void InitIconsAll()
    {
        for (int i = 0; i < IconsAll.Count; i++)
        {
            IconList.Add(null);
        }
        var iconarr = this.IconScroll.content.transform.GetComponentsInChildren<Button>();
        Debug.Log(iconarr.Length);
        for (int i = 0; i < iconarr.Length; i++)
        {
            iconarr[i].transform.Find("Mark").gameObject.SetActive(false);
            IconList.Add(iconarr[i]);
        }
        // The first button starts as the picked icon with its Mark shown, so the scroll content
        // needs at least one button.
        PickedIcon = IconList[0];
        PickedIcon.transform.Find("Mark").gameObject.SetActive(true);
        for (int i = 0; i < IconList.Count; i++)
        {
            // Copies the index because the lambda would otherwise capture the loop variable i,
            // which all listeners share and which ends equal to the count.
            int tempnumber = i;
            IconList[i].onClick.AddListener(() => { PickIcon(IconList[tempnumber], tempnumber); });
        }
    }
    private void ShowIcon()
    {
        this.IconGround.transform.localScale = Vector3.one;
    }
    private void HideIcon()
    {
        this.IconGround.transform.localScale = Vector3.zero;
    }
    public void PickIcon(Button picked, int number)
    {
        Debug.Log(number);
        if (picked != null)
        {
            PickedIcon.transform.Find("Mark").gameObject.SetActive(false);
        }
        PickedIcon = picked;
        picked.transform.Find("Mark").gameObject.SetActive(true);
        IconChoosen.sprite = picked.image.sprite;
        PickedSpriteName = picked.image.sprite.name;
    }
    private void ClickIconConfirm()
    {
        this.IconGround.transform.localScale = Vector3.zero;
        // Sends the picked sprite to PlayerPanel.ChangeIcon, which shows it and reports the change
        // to the server.
        parent.ChangeIcon(PickedIcon.image.sprite);
        this.transform.gameObject.SetActive(false);
    }
}
