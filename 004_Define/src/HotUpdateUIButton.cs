/*
 * Turns Unity pointer events on a UI element into four optional UnityEvents for enter, down, exit
 * and click. Each event object is created the first time a listener is added for it. An event that
 * never got a listener stays null, and its pointer handler then does nothing. The remove methods
 * clear every listener of one event at once but keep the event object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class HotUpdateUIButton : MonoBehaviour,DefineButton, IPointerDownHandler, IPointerExitHandler, IPointerClickHandler, IPointerEnterHandler
{
    /// <summary>
    /// The setters are public, so assigning null to any of these events also silences its pointer
    /// handler.
    /// </summary>
    public UnityEvent buttonEnter { get; set; }
    public UnityEvent buttonDown { get; set; }
    public UnityEvent buttonExit { get; set; }
    public UnityEvent buttonClick { get; set; }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (buttonClick != null)
        {
            buttonClick.Invoke();
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (buttonDown != null)
        {
            buttonDown.Invoke();
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (buttonEnter != null)
        {
            buttonEnter.Invoke();
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (buttonExit != null)
        {
            buttonExit.Invoke();
        }
    }

    /// <summary>
    /// Creating the event lazily means no UnityEvent exists for a pointer phase nobody listens to.
    /// </summary>
    public void AddButtonEnterListener(UnityAction call)
    {
        if(buttonEnter==null)
        {
            buttonEnter = new UnityEvent();
        }
        buttonEnter.AddListener(call);
    }
    public void AddButtonDownListener(UnityAction call)
    {
        if (buttonDown == null)
        {
            buttonDown = new UnityEvent();
        }
        buttonDown.AddListener(call);
    }
    public void AddButtonExitListener(UnityAction call)
    {
        if (buttonExit == null)
        {
            buttonExit = new UnityEvent();
        }
        buttonExit.AddListener(call);
    }
    public void AddButtonClickListener(UnityAction call)
    {
        if (buttonClick == null)
        {
            buttonClick = new UnityEvent();
        }
        buttonClick.AddListener(call);
    }

    /// <summary>
    /// Clears all enter listeners, including any added through the public property. Calling it
    /// before any listener was added does nothing.
    /// </summary>
    public void RemoveButtonEnterListener()
    {
        if (buttonEnter == null) return;
        buttonEnter.RemoveAllListeners();
    }
    public void RemoveButtonDownListener()
    {
        if (buttonDown == null) return;
        buttonDown.RemoveAllListeners();
    }
    public void RemoveButtonExitListener()
    {
        if (buttonExit == null) return;
        buttonExit.RemoveAllListeners();
    }
    public void RemoveButtonClickListener()
    {
        if (buttonClick == null) return;
        buttonClick.RemoveAllListeners();
    }
}
