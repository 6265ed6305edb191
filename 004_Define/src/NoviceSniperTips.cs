/*
 * Modal tip panel with one text and a confirm button. Start looks up the children, hides the panel
 * and wires the button to whatever callback is pending. TipsShow shows the panel and sets that
 * callback. On a click, the callback runs the caller's action, hides the panel and clears itself,
 * so each show answers one click.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoviceSniperTips : MonoBehaviour
{
    public bool isShow { get; private set; }

    private Text content;
    private Button nextBtn;

    private System.Action buttonEvent;

    public GameObject reLoadTip;

    public Text btnText;

    private void Start()
    {
        isShow = false;
        content = transform.Find("SniperTips/Text").GetComponent<Text>();
        nextBtn = transform.Find("SniperTips/Button").GetComponent<Button>();
        nextBtn.onClick.AddListener(delegate ()
        {
            if (buttonEvent != null)
            {
                buttonEvent();
            }
        }
        );
        // reLoadTip is reassigned to the child found here, replacing whatever the field held
        // before.
        reLoadTip = transform.Find("SniperTips/Reload").gameObject;
        btnText.text = Multilingual.GetLanguage("Novice_Button_OK");
        reLoadTip.SetActive(false);
        gameObject.SetActive(false);
    }

    public void TipsShow(System.Action action, string text)
    {
        gameObject.SetActive(true);
        isShow = true;
        AddButtonEvent(action);
        AddContentText(text);
    }

    private void AddButtonEvent(System.Action action)
    {
        // The action runs before the panel hides and the callback is cleared, so a second click
        // before the next TipsShow does nothing.
        buttonEvent = delegate ()
        {
            if (action != null)
            {
                action();
            }
            gameObject.SetActive(false);
            isShow = false;
            buttonEvent = null;
            SoundManager.instance.Play("btn-click");
        };
    }

    private void AddContentText(string text)
    {
        content.text = text;
    }
}
