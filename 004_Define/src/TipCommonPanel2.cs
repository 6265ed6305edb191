/*
 * A one-button message dialog. Start finds its parts by child path and stores them in static
 * fields, so every instance's methods drive the widgets of the last instance started. TipPanelShow
 * hides the timer text, clears the callback, sets the default label and shows the dialog. A
 * callback therefore has to be set after showing. Confirming hides the dialog, plays a click sound
 * and runs the callback.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

public class TipCommonPanel2 : MonoBehaviour
{
    // 按钮
    private static Button btnConfirm2;

    private static Text tipPanel2Content;

    private static Text btnConfirm2Text;

    private static GameObject timeBg;

    private static Text timeTxt;

    // 二级 按钮确定事件
    private static Action tipPanel2ConfirmBtnEvent;

	private void Start()
	{
        timeBg = transform.Find("TipPanel/timeBg").gameObject;
        timeTxt = timeBg.transform.Find("Text").GetComponent<Text>();
        btnConfirm2 = transform.Find("TipPanel/btn-confirm").GetComponent<Button>();
        tipPanel2Content = transform.Find("TipPanel/Text").GetComponent<Text>();
        btnConfirm2Text = btnConfirm2.transform.Find("Text").GetComponent<Text>();
		// 确认
		btnConfirm2.onClick.AddListener(() =>
        {
            // Hides before the callback runs, so a callback that shows the dialog again leaves it
            // visible.
            gameObject.SetActive(false);
            PlaySound("btn-click");
            if (tipPanel2ConfirmBtnEvent != null)
            {
                tipPanel2ConfirmBtnEvent();
                // This first listener clears the callback after one use.
                tipPanel2ConfirmBtnEvent = null;
            }
        });

        // The dialog stays hidden until TipPanelShow activates it.
        gameObject.SetActive(false);
    }

    public void TipPanelShow(string content)
    {
        timeBg.SetActive(false);

        tipPanel2ConfirmBtnEvent = null;

        btnConfirm2Text.text = Multilingual.GetLanguage("Btn_Sure");

        tipPanel2Content.text = content;

        gameObject.SetActive(true);
    }

    public void SetTipPanel2BgTxt(string content)
    {
        timeBg.SetActive(true);
        timeTxt.text = content;
    }

    public void SetTipPanel2ButtonEvent(Action action)
    {
        tipPanel2ConfirmBtnEvent = action;
        // Replaces the Start listener. This one does not clear the callback, so the callback runs
        // on every later confirm until TipPanelShow resets it.
        btnConfirm2.onClick.RemoveAllListeners();
        btnConfirm2.onClick.AddListener(() =>
        {
            PlaySound("btn-click");
            gameObject.SetActive(false);
            if (tipPanel2ConfirmBtnEvent != null)
            {
                tipPanel2ConfirmBtnEvent();
            }
        });
    }

    public void SetTipPanel2ButtonTxt(string btnTxt)
    {
        btnConfirm2Text.text = btnTxt;
    }

	private void PlaySound(string clip)
    {
        // Plays the sound only when a SoundManager exists.
        if(SoundManager.instance != null)
        {
            SoundManager.instance.Play(clip);
        }
    }
}
