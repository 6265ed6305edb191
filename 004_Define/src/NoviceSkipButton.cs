/*
 * Localizes a skip button; a click shows a skip warning tip and passes NoviceController's
 * NoviceEnd as its first callback to end the tutorial.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoviceSkipButton : MonoBehaviour
{
    public NoDrawingButton button;
    public Text text;
    private void Start()
    {
        text.text = Multilingual.GetLanguage("Btn_Skip");
        button.buttonClick.AddListener(()=> {
            TipPanel.TipPanelShow(Multilingual.GetLanguage("Guide_SkipWarnning"),() => {
                NoviceController.Instance.NoviceEnd();
            }, null);
        });
    }
}
