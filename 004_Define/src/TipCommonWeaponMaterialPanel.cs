/*
 * A confirm dialog for spending a material to upgrade an item. Start finds the widgets under
 * TipPanel and wires the buttons: back only hides, and confirm runs the stored action then hides.
 * It then hides the dialog. WeaponMaterialTipShow activates the dialog and fills it from
 * Multilingual keys built from the prop id. It loads the icon "prop"+id from the UI asset bundle,
 * shows how many the player owns and stores the action to run on confirm.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TipCommonWeaponMaterialPanel : MonoBehaviour
{
    // 按钮
    private Button btnMaterialReturn;
    private Button btnMaterialConfirm;
    private Text btnMaterialReturnTxt;
    private Text btnMaterialConfirmTxt;
    private Text intensifyTxt;
    private Text effectNameTxt;
    private Text useNumTxt;
    private Text materialNameTxt;
    private Image materialIcon;
    private Text materialNumTxt;
    private Text tipTxt;
    //回调事件
    private Action btnConfirmEvent;

    private void Start()
    {
        var tipPanel = transform.Find("TipPanel").transform;

        btnMaterialReturn = tipPanel.transform.Find("btn-return").GetComponent<Button>();
        btnMaterialConfirm = tipPanel.transform.Find("btn-confirm").GetComponent<Button>();
        btnMaterialReturnTxt = btnMaterialReturn.transform.Find("Text").GetComponent<Text>();
        btnMaterialConfirmTxt = btnMaterialConfirm.transform.Find("Text").GetComponent<Text>();
        intensifyTxt = tipPanel.Find("txt-intensify").GetComponent<Text>();
        effectNameTxt = tipPanel.Find("txt-effectName").GetComponent<Text>();
        materialNameTxt = tipPanel.Find("materialIcon/txt-name").GetComponent<Text>();
        materialIcon = tipPanel.Find("materialIcon/icon").GetComponent<Image>();
        useNumTxt = tipPanel.Find("materialIcon/txt-num").GetComponent<Text>();
        materialNumTxt = tipPanel.Find("txt-surplus").GetComponent<Text>();
        tipTxt = tipPanel.Find("txt-tips").GetComponent<Text>();
        // 取消
        btnMaterialReturn.onClick.AddListener(() =>
        {
            // Back neither runs nor clears the stored action; the next WeaponMaterialTipShow
            // overwrites it.
            PlaySound("btn-click");
            gameObject.SetActive(false);
        });
        // 确认
        btnMaterialConfirm.onClick.AddListener(() =>
        {
            // The action runs at most once: it is cleared right after, so a second confirm does
            // nothing until the dialog is shown again.
            if (btnConfirmEvent != null)
            {
                btnConfirmEvent();
                btnConfirmEvent = null;
            }
            PlaySound("btn-click");
            gameObject.SetActive(false);
        });

        gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示 - 材料强化提示
    /// </summary>
    /// <param name="id"></param>
    /// <param name="index"></param>
    /// <param name="useNum"></param>
    /// <param name="name"></param>
    /// <param name="action"></param>
    public void WeaponMaterialTipShow(int id, int index, int useNum,string name,Action action)
    {
        gameObject.SetActive(true);

        btnMaterialReturnTxt.text = Multilingual.GetLanguage("Btn_Back");
        btnMaterialConfirmTxt.text = Multilingual.GetLanguage("Btn_Sure");

        materialNameTxt.text = Multilingual.GetLanguage("Prop_"+ id + "_Name");
        materialIcon.sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "prop" + id) as Sprite;

        // An id missing from the player's prop list shows as 0 owned.
        int num = Static.Player.PropList.ContainsKey(id) ? Static.Player.PropList[id].Num : 0;
        materialNumTxt.text = Multilingual.GetLanguage("Tips_Have") + num;

        tipTxt.text = Multilingual.GetLanguage("Prop_" + id + "_Tips");

        // The upgrade label, a full-width colon and the caller's name.
        intensifyTxt.text = Multilingual.GetLanguage("Btn_Upgrade") + "：" + name;
        // The function text holds several parts separated by '|', and index picks one. For "A|B|C"
        // with index 1 the result is "B", so index must be below the number of parts.
        effectNameTxt.text = Multilingual.GetLanguage("Prop_" + id + "_Function").Split('|')[index];
        // useNum 3 shows "x3".
        useNumTxt.text = "x"+ useNum;

        btnConfirmEvent = action;
    }

    private void PlaySound(string clip)
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.Play(clip);
        }
    }
}
