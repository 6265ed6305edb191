/*
 * Modal prompt with a text field. Start finds the TipPanel children by name, wires both buttons
 * and hides the object, so a show call must come after Start. TipInputPanelShow fills the button
 * labels and placeholder from Multilingual, clears the field, sets its content type, stores the
 * callback and shows the panel. Back hides the panel. Confirm hands the InputField to the stored
 * callback once and plays the click sound.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 带输入框的提示弹框
/// </summary>
public class TipCommonInputPanel : MonoBehaviour
{

    private Button btnReturn;
    private Button btnConfirm;

    //取消按钮文字
    private Text btnReturnText;
    //确认按钮文字
    private Text btnConfirmText;
    //提示文字
    private Text tipText;
    //输入框引导语
    private Text inputPlaceholderText;

    private System.Action<InputField> confirmEvent;

    InputField input;

    void Start()
    {
        Transform panel = transform.Find("TipPanel").transform;

        btnReturn = panel.Find("btn-return").GetComponent<Button>();
        btnReturnText = btnReturn.transform.Find("Text").GetComponent<Text>();
        btnConfirm = panel.Find("btn-confirm").GetComponent<Button>();
        btnConfirmText = btnConfirm.transform.Find("Text").GetComponent<Text>();

        tipText = panel.Find("Text").GetComponent<Text>();

        input = panel.Find("InputField").GetComponent<InputField>();

        inputPlaceholderText = input.transform.Find("Placeholder").GetComponent<Text>();

        btnReturn.onClick.AddListener(delegate () {
            this.gameObject.SetActive(false);
            PlaySound("btn-click");
        });

        btnConfirm.onClick.AddListener(delegate () {
            if (confirmEvent != null)
            {
                confirmEvent.Invoke(input);
                // Cleared after the call, so another press does nothing until the next show.
                // Confirm leaves the panel visible; Hide closes it.
                confirmEvent = null;
            }
            PlaySound("btn-click");
        });

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示提示面板
    /// </summary>
    public void TipInputPanelShow(string content, InputField.ContentType type, System.Action<InputField> action)
    {
        // 0 means no limit in InputField, so a limit left by the length overload does not carry
        // over.
        input.characterLimit = 0;
        btnReturnText.text = Multilingual.GetLanguage("Btn_Back");
        btnConfirmText.text = Multilingual.GetLanguage("Btn_Sure");

        inputPlaceholderText.text = Multilingual.GetLanguage("UI_Name_Input");

        input.text = string.Empty;
        input.contentType = type;
        tipText.text = content;
        confirmEvent = action;
        this.gameObject.SetActive(true);
    }

    public void TipInputPanelShow(string content, InputField.ContentType type, int length, System.Action<InputField> action)
    {
        TipInputPanelShow(content, type, action);
        // Set after the base call, which would otherwise reset it to 0.
        input.characterLimit = length;
    }


    public void Hide()
    {
        this.gameObject.SetActive(false);
    }

    void PlaySound(string clip)
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.Play(clip);
        }
    }
}
