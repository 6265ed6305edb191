/*
 * Runs a quit warning dialog with a countdown on its quit button. Start looks up the child
 * widgets, ShowUp grows the dialog in and then starts a 30-second count, and FixedUpdate lowers
 * the count each fixed step and shows the whole seconds left.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class QuitPanel : MonoBehaviour
{
    private Image Main;
    private Text Title;
    private Button Btn_Quit;
    private Text Content1;
    private Text Content2;
    private Text timeword;
    /// <summary>
    /// Seconds left. It starts at zero, so before ShowUp completes it drops just below zero on the
    /// first step and the label reads 0s.
    /// </summary>
    private float warnningtime;
    private void Start()
    {
        InitQuit();
    }
    private void FixedUpdate()
    {
        // Once the count goes below zero, the label stays at 0s and the count stops falling.
        if (warnningtime < 0)
        {
            timeword.text = 0 + "s";
        }
        else
        {
            warnningtime -= Time.deltaTime;
            // Shows the whole seconds left: for example, 12.4 left gives "12s".
            timeword.text = ((int)warnningtime).ToString() + "s";
        }
    }
    private void InitQuit()
    {
        Main = this.transform.Find("Content").GetComponent<Image>();
        Title = this.transform.Find("Content/Title").GetComponent<Text>();
        Btn_Quit = this.transform.Find("Content/Btn_Quit").GetComponent<Button>();
        Btn_Quit.onClick.AddListener(ClickQuit);
        Content1 = this.transform.Find("Content/Text1").GetComponent<Text>();
        Content2 = this.transform.Find("Content/Text2").GetComponent<Text>();
        timeword = this.transform.Find("Content/Btn_Quit/Time/Text").GetComponent<Text>();
    }
    private void SetText()
    {
        Title.text = "";
        Btn_Quit.transform.GetComponentInChildren<Text>().text = "";
        Content1.text = "";
        Content2.text = "";
    }
    private void ClickQuit()
    {
    }
    private void ShowUp()
    {
        Main.transform.localScale = Vector3.zero;
        Main.transform.DOScale(Vector3.one, 0.3f).OnComplete(SetMain);
    }
    private void SetMain()
    {
        Main.transform.localScale = Vector3.one;
        // Starting the count only after the grow-in finishes keeps the animation out of the 30
        // seconds.
        warnningtime = 30;
    }
}
