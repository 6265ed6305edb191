/*
 * Confirm dialog. Start finds the TipPanel children by name, wires back and confirm, and hides the
 * object. TipPanelShow fills the labels, text and callback, then shows it. Back just hides the
 * panel. Confirm hides it and then runs the stored callback once. Both buttons play a click sound
 * when SoundManager.instance exists.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TipCommonPanel : MonoBehaviour
{
    private Button btnReturn;
    private Button btnConfirm;

    private Text tipPanelContent;
    //取消按钮文字
    private Text btnReturnText;
    //确认按钮文字
    private Text btnConfirmText;

    private System.Action tipPanelConfirmEvent;

    void Start()
    {
        Transform panel = transform.Find("TipPanel").transform;

        btnReturn = panel.Find("btn-return").GetComponent<Button>();
        btnConfirm = panel.Find("btn-confirm").GetComponent<Button>();

        btnReturnText = btnReturn.transform.Find("Text").GetComponent<Text>();
        btnConfirmText = btnConfirm.transform.Find("Text").GetComponent<Text>();

        tipPanelContent = panel.Find("Text").GetComponent<Text>();

        btnReturn.onClick.AddListener(delegate () {
            this.gameObject.SetActive(false);
            PlaySound("btn-click");
        });

        btnConfirm.onClick.AddListener(delegate () {
            // The panel hides before the callback runs, so a callback that opens the panel again
            // stays visible.
            this.gameObject.SetActive(false);
            if (tipPanelConfirmEvent != null)
            {
                // The field is cleared before the invoke, so a callback that calls TipPanelShow
                // keeps its new callback instead of losing it.
                System.Action confirmEvent = tipPanelConfirmEvent;
                tipPanelConfirmEvent = null;
                confirmEvent.Invoke();
            }
            PlaySound("btn-click");
        });

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示提示面板
    /// </summary>
    public void TipPanelShow(string content, System.Action action, string btnName)
    {
        btnReturnText.text = Multilingual.GetLanguage("Btn_Back");
        // A null or empty btnName falls back to the localized Btn_Sure label.
        btnConfirmText.text = string.IsNullOrEmpty(btnName) ? Multilingual.GetLanguage("Btn_Sure") : btnName;
        tipPanelContent.text = content;
        tipPanelConfirmEvent = action;
        this.gameObject.SetActive(true);
    }

    void PlaySound(string clip)
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.Play(clip);     
        }
    }

}
