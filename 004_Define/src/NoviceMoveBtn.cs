/*
 * Move button for the tutorial: it can be disabled, covered by a prohibit overlay, show a pulsing
 * finger hint, and swap its arrow sprite to match the move direction.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class NoviceMoveBtn : MonoBehaviour {
    public RepeatButton button;
    public Button moveBtn;
    public GameObject prohibit;
    public Image moveImage;
    public Image move;
    public Sprite up;
    public Sprite down;
    public Image finger;
    public Text fingerText;
    DG.Tweening.Tweener fingerTweener;
	void Start()
    {
        gameObject.SetActive(false);
        fingerText.gameObject.SetActive(false);
    }

    public void FingerShow()
    {
        finger.gameObject.SetActive(true);
        fingerText.gameObject.SetActive(true);
        fingerText.text = Multilingual.GetLanguage("Novice_Finger_5");
        // The finger scales to 0.8 and back every 0.3 s without end until FingerHide pauses the
        // tween; FingerHide expects FingerShow to have run first.
        fingerTweener = finger.rectTransform.DOScale(0.8f, 0.3f).SetLoops(-1, LoopType.Yoyo);
    }

    public void FingerHide()
    {
        fingerTweener.Pause();
        fingerTweener = null;
        finger.gameObject.SetActive(false);
        fingerText.gameObject.SetActive(false);
    }
    public void Disable()
    {
        moveBtn.interactable = false;
        moveImage.raycastTarget = false;
    }

    public void Enable()
    {
        moveBtn.interactable = true;
        moveImage.raycastTarget = true;
    }

    public void ChangeMoveSprite(float moveSpeed)
    {
        // A positive speed shows the up sprite, and zero or a negative speed shows down.
        if (moveSpeed > 0)
            move.sprite = up;
        else
            move.sprite = down;
    }

    public void SetProhibit(bool isActive)
    {
        // Returns early when the overlay already matches; otherwise the image stops taking clicks
        // while the overlay is shown.
        if (prohibit.activeSelf == isActive)
            return;
        prohibit.SetActive(isActive);
        moveImage.raycastTarget = !isActive;
    }

    public void AddEnterListen(UnityEngine.Events.UnityAction ua)
    {
        button.AddEnterListen(ua,false,true);
    }

    public void AddExitListen(UnityEngine.Events.UnityAction ua)
    {
        button.AddExitListen(ua, true);
    }

}
