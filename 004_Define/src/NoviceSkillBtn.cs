/*
 * Wraps the tutorial's skill button: it can be disabled, blocked by a prohibit overlay, given
 * exactly one click handler with a hero's icon, and marked by a pulsing finger.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class NoviceSkillBtn : MonoBehaviour
{
    public Button button;
    public Image skillIcon;
    public Image finger;
    public Image skillImage;
    public GameObject prohibit;
    private Tweener fingerTweener;
    private void Start()
    {
        gameObject.SetActive(false);
    }
    public void Disable()
    {
        button.interactable = false;
        skillImage.raycastTarget = false;
    }
    public void Enable()
    {
        button.interactable = true;
        skillImage.raycastTarget = true;
    }
    public void RegisterBtnEvent(UnityAction call,string hero)
    {
        // Clears earlier handlers so a click runs only the latest callback; the icon is loaded as
        // "Skill_" + hero.
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(call);
        skillIcon.sprite = (Sprite)AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "Skill_" + hero);
    }
    public void SetProhibit(bool isActive)
    {
        prohibit.SetActive(isActive);
        // The overlay and the image's raycasts are opposite: while prohibited, the image takes no
        // touches.
        skillImage.raycastTarget = !isActive;
    }
    public void ShowFinger()
    {
        finger.gameObject.SetActive(true);
        // Scales the finger to 0.8 and back every 0.3 s without end; HideFinger pauses that tween.
        fingerTweener = finger.rectTransform.DOScale(0.8f, 0.3f).SetLoops(-1, LoopType.Yoyo);
    }
    public void HideFinger()
    {
        fingerTweener.Pause();
        fingerTweener = null;
        finger.gameObject.SetActive(false);
    }
}
