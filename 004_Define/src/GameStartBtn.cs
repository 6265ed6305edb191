/*
 * Drives the title screen's start label and settings button: Start localises the label and hooks
 * up the settings button, Update pulses the label's alpha, and a pointer press logs and then
 * checks whether player data has arrived.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class GameStartBtn : MonoBehaviour,IPointerDownHandler
{
   [HideInInspector]
    public Text BtnText;
    [HideInInspector]
    public float Timer;
    // Use this for initialization
    void Start()
    {
        BtnText = transform.Find("GameStart").GetComponent<Text>();
        BtnText.text = Language.GetText("UI_TouchtoStart");
        Button button=transform.Find("Setting").GetComponent<Button>();
        // Adds the button to the shared settings list only if it is not already there.
        if (!Setting.MainSetting.Buttonlist.Contains(button))
        {
            Setting.MainSetting.Buttonlist.Add(button);
        }
        button.onClick.AddListener(delegate
        {
            Static.Config.OpenSettingPanel();
        });
    }

    // Update is called once per frame
    void Update()
    {
        Timer += Time.deltaTime;
        // The alpha swings between 0.1 and 1.0 (0.55 ± 0.45), one full cycle every 2π/2.5, about
        // 2.5 seconds.
        BtnText.color = new Color(BtnText.color.r, BtnText.color.g, BtnText.color.b, 0.55f+0.45f*(float)Math.Cos(Timer*2.5f));
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Debug.LogError("GameStart");
        if (Static.Login.PlayerDataGet)
        {
            Debug.LogError("Enter Game");
        }
    }
}
