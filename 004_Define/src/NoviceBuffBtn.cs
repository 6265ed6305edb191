/*
 * Tutorial buff button with a three-second cooldown. A click runs an optional registered callback,
 * then tries to absorb the current buff at the left player. Only a successful absorb greys out the
 * button and starts the cooldown. Update refills the cooldown image and re-enables the button
 * after three seconds. ShowFinger and HideFinger toggle a pulsing finger hint and its text.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

public class NoviceBuffBtn : MonoBehaviour
{
    public Button button;
    public Image finger;
    public Image cd;
    public Text text;

    private Tweener fingerTweener;

    private float cdTimer;

    private Action onClickEvent;
    // Use this for initialization
    private void Start()
    {
        // Starting at the full cooldown value makes the button usable at once.
        cdTimer = 3;

        text.text = Multilingual.GetLanguage("Novice_Finger_15");

        button.onClick.AddListener(() =>
        {
            if (cdTimer < 3)
            {
                return;
            }
            if (onClickEvent != null)
            {
                onClickEvent();
            }
            // Disabled only when a buff was absorbed; Update re-enables it once the cooldown ends.
            if (NoviceController.Instance.buffManager.AbsorbBuff(NoviceController.Instance.leftPlayer.transform))
            {
                button.interactable = false;
                cdTimer = 0;
                cd.gameObject.SetActive(true);
                cd.fillAmount = 0;
            }
        });

        text.gameObject.SetActive(false);
        // The button hides itself after setup, so other code must activate it.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 注册按钮回调事件
    /// </summary>
    /// <param name="call"></param>
    public void RegisterBtnEvent(Action call)
    {
        onClickEvent = call;
    }

    /// <summary>
    /// 重新注册按钮回调事件
    /// </summary>
    /// <param name="call"></param>
    public void ReRegisterBtnEvent(UnityEngine.Events.UnityAction call)
    {
        // This also removes the cooldown and absorb listener added in Start.
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(call);
    }

    /// <summary>
    /// 清除按钮回调事件
    /// </summary>
    public void RemoveBtnEvent()
    {
        onClickEvent = null;
    }

    private void Update()
    {
        if (cdTimer >= 3)
            return;
        cdTimer += Time.deltaTime;
        // Fill grows from 0 to 1; for example, 1.5 s after a click it is 0.5.
        cd.fillAmount = cdTimer / 3;
        if (cdTimer >= 3)
        {
            button.interactable = true;
            cd.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 显示指引Finger
    /// </summary>
    public void ShowFinger()
    {
        text.gameObject.SetActive(true);
        finger.gameObject.SetActive(true);
        // Scales to 0.8 over 0.3 s and back, looping until HideFinger pauses it.
        fingerTweener = finger.rectTransform.DOScale(0.8f, 0.3f).SetLoops(-1, LoopType.Yoyo);
    }

    /// <summary>
    /// 隐藏指引Finger
    /// </summary>
    public void HideFinger()
    {
        fingerTweener.Pause();
        fingerTweener = null;

        finger.gameObject.SetActive(false);
        text.gameObject.SetActive(false);
    }
}
