using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class NoviceRemberBlackBg : MonoBehaviour
{
    public Button btn1;
    public Text btn1Text;
    public Button btn2;
    public Text btn2Text;
    // Start is called before the first frame update
    void Start()
    {
        btn1Text.text = Multilingual.GetLanguage("Novice_Button_NotRemember1");
        btn2Text.text = Multilingual.GetLanguage("Novice_Button_NotRemember2");
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Each Show replaces the previous pair of listeners, so a click runs the
    /// callback once.
    /// </summary>
    public void Show(UnityAction call)
    {
        gameObject.SetActive(true);
        AddListener(call);
    }
    public void Hide()
    {
        gameObject.SetActive(false);
    }
    void AddListener(UnityAction call)
    {
        // Both buttons run the same callback; only their localized labels differ.
        btn1.onClick.RemoveAllListeners();
        btn2.onClick.RemoveAllListeners();
        btn1.onClick.AddListener(() =>
        {
            SoundManager.instance.Play("btn-click");
            if (call != null)
            {
                call();
            }

        });
        btn2.onClick.AddListener(() =>
        {
            SoundManager.instance.Play("btn-click");
            if (call != null)
            {
                call();
            }

        });
    }
}
