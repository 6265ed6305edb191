/*
 * Shows the assigned Info object while the pointer is over this UI element and hides it on exit;
 * subclasses override ShowObject or HideObject to change that.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 鼠标悬停时显示Info，移开时隐藏；子类可在显示前先填好Info的内容
/// </summary>
public class MouseEnter : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject Info;

    public void OnPointerEnter(PointerEventData eventData)
    {
        ShowObject();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        HideObject();
    }

    public virtual void ShowObject()
    {
        Info.SetActive(true);
    }

    public virtual void HideObject()
    {
        Info.SetActive(false);
    }
}
