/*
 * Full-screen panel that slides the ninja button in from the left and then shows a pulsing finger.
 * Clicking the button hides the panel, reveals the in-scene ninja button and runs the action given
 * to Show.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class NoviceNinjiaBlackBg : MonoBehaviour
{
    public Button blackNinjia;
    public Button sceneNinjia;
    public GameObject finger;
    public Transform childFinger;
    public Text tipTxt;
    void Awake()
    {
        RectTransform rectTransform = blackNinjia.image.rectTransform;
        // Moves the button one width to the left, so Show's relative move by one width brings it
        // back to where it was placed.
        rectTransform.localPosition = rectTransform.localPosition -
            new Vector3(blackNinjia.image.rectTransform.rect.width, 0, 0);
        sceneNinjia.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    void OnClick()
    {
        gameObject.SetActive(false);
        sceneNinjia.gameObject.SetActive(true);
        // The revealed scene button grows to 1.2 times its scale over 0.3 s.
        sceneNinjia.image.rectTransform.DOScale(1.2f, 0.3f);
        SoundManager.instance.Play("btn-click");
    }

    public void Show(UnityAction action)
    {
        gameObject.SetActive(true);
        blackNinjia.onClick.AddListener(() =>
        {
            OnClick();
            if (action != null)
                action();
        });

        tipTxt.text = Multilingual.GetLanguage("Novice_Finger_8");
        blackNinjia.image.rectTransform.DOLocalMoveX(blackNinjia.image.rectTransform.rect.width, 0.5f)
            .SetRelative().OnComplete(() =>
            {
                finger.SetActive(true);
                childFinger.DOScale(0.8f, 0.3f).SetLoops(-1, LoopType.Yoyo);
            });
    }
}
