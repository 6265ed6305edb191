/*
 * A tutorial overlay with one OK button. It starts hidden, and a click records isClick, hides the
 * overlay, plays the click sound and shows the skill button's finger.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class NoviceSkillBlackBg : MonoBehaviour
{
    public Text btnText;
    public Text tip;
    public Text fingerTip;
    public Button btn;
    public bool isClick { get; private set; }
    void Start()
    {
        isClick = false;
        btnText.text = Multilingual.GetLanguage("Novice_Button_OK");
        fingerTip.text = Multilingual.GetLanguage("Novice_Finger_10");
        btn.onClick.AddListener(() =>
        {
            isClick = true;
            gameObject.SetActive(false);
            NoviceController.Instance.skillButton.ShowFinger();
            SoundManager.instance.Play("btn-click");
        });
        gameObject.SetActive(false);
    }
}
