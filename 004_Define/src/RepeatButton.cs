/*
 * Exposes enter, down and exit events as UnityEvents created on first registration, and can
 * stretch RT horizontally while pressed.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;


/// <summary>
/// Button that fires its down event on press and then every frame while held, and stops when the
/// pointer is released or leaves.
/// </summary>
public class RepeatButton : MonoBehaviour, DefineButton, IPointerDownHandler, IPointerExitHandler, IPointerClickHandler, IPointerEnterHandler, IPointerUpHandler
{
    public UnityEvent buttonEnter { get; set; }
    public UnityEvent buttonDown { get; set; }
    public UnityEvent buttonExit { get; set; }
    public UnityEvent buttonClick { get; set; }
    public RectTransform RT;
    /// <summary>
    /// Set by the last AddEnterListen or AddDownListen call; when true, pressing widens RT six
    /// times on x and exiting restores it.
    /// </summary>
    bool isFill;
    float width;
    public bool isButtonDown;
    float downTime;
    public Image image;

    void Start()
    {
        image = GetComponent<Image>();
        if (RT != null)
        {
            width = RT.sizeDelta.x;
        }
        isButtonDown = false;
    }

    void Update()
    {
        if (!isButtonDown)
        {
            return;
        }

        // After the first 0.1 s of holding, the down event fires every frame; e.g. pressed at 2.00
        // s, repeats start on the first frame after 2.10 s.
        if (Time.time - downTime > 0.1f && buttonDown != null)
        {
            buttonDown.Invoke();
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Without a down listener nothing happens, and the hold state is not entered.
        if (buttonDown == null)
            return;
        if (isFill)
        {
            RT.localScale = new Vector3(6, 1, 1);
        }
        isButtonDown = true;
        downTime = Time.time;
        buttonDown.Invoke();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (isFill)
        {
            RT.localScale = new Vector3(1, 1, 1);
        }
        // Exiting also ends the hold, so sliding off the button stops the repeats without a
        // release.
        isButtonDown = false;
        if (buttonExit != null)
            buttonExit.Invoke();
    }

    public void AddEnterListen(UnityAction ua, bool isfill = false, bool isRemove = true)
    {
        if (buttonEnter == null)
        {
            buttonEnter = new UnityEvent();
        }
        isFill = isfill;
        // By default registering replaces existing listeners; pass false to add alongside them.
        if (isRemove)
        {
            buttonEnter.RemoveAllListeners();
        }
        buttonEnter.AddListener(ua);
    }

    public void AddDownListen(UnityAction ua, bool isfill = false, bool isRemove = true)
    {
        if (buttonDown == null)
        {
            buttonDown = new UnityEvent();
        }
        isFill = isfill;
        if (isRemove)
        {
            buttonDown.RemoveAllListeners();
        }
        buttonDown.AddListener(ua);
    }

    public void AddExitListen(UnityAction ua, bool isRemove = true)
    {
        if (buttonExit == null)
        {
            buttonExit = new UnityEvent();
        }
        if (isRemove)
        {
            buttonExit.RemoveAllListeners();
        }
        buttonExit.AddListener(ua);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Release stops repeats but leaves RT's scale as it is; only exit restores it.
        isButtonDown = false;
    }

    public void OnPointerClick(PointerEventData eventData)
    {

    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (buttonEnter == null)
            return;
        
        buttonEnter.Invoke();
    }
}
