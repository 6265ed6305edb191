/*
 * A button that fires Commit once it has been held for PressNeed seconds. While Down is set,
 * Update adds frame time to PressTime; at the threshold it clears Down and calls Commit, and on
 * release PressTime returns to zero. On pointer down the button makes itself Current on the shared
 * static Process and activates it, so that component can draw the progress. Init runs once from
 * Start and sets a 2-second hold, the child Text and a logging Commit.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LongPressButton : Button, IPointerDownHandler, IPointerUpHandler
{
    public float PressNeed;

    public float PressTime;

    public bool Down;

    public delegate void PressEnd();

    public static LongPressProcess Process;
    public PressEnd Commit;

    public Text Text;
    /// <summary>
    /// Reads and writes the child Text found by Init, so it fails before Init has run unless Text
    /// was assigned.
    /// </summary>
    public string text
    {
        get { return Text.text; }
        set { Text.text = value; }
    }

    private bool Inited;

    public void Init()
    {
        if (!Inited)
        {
            Inited = true;
            PressNeed = 2;
            Text = GetComponentInChildren<Text>();
            Commit = () =>
            {
                Debug.Log("Commit");
            };
        }
    }

    protected override void Start()
    {
        Init();
    }

    private void Update()
    {
        if (Down)
        {
            PressTime += Time.deltaTime;
            // Down is cleared before Commit, so Commit fires once per hold. Example: PressNeed 2
            // at 60 frames per second crosses after about 120 frames.
            if (PressTime >= PressNeed)
            {
                Down = false;
                Commit();
            }
        }
        else
        {
            PressTime = 0;
        }
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
        Down = true;
        // Process is static and is assigned only by LongPressProcess.Init, so that component must
        // have initialized before the first press.
        Process.Current = this;
        Process.gameObject.SetActive(true);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
        Down = false;
    }

}
