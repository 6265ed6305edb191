/*
 * Shows a short tip that fades out over 2 seconds and then hides. Its CanvasGroup, text and
 * running tween are static, so every instance shares one tip.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tip面板样式筒子
/// </summary>
public class TipCommonItem : MonoBehaviour
{
    /// <summary>
    /// Static, so whichever instance ran Start last supplies the view that TipItemShow changes, no
    /// matter which instance is called.
    /// </summary>
    private static CanvasGroup tipItem;
    private static Text tipItemContent;

    private static Tweener tipItemTweener;

    void Start()
    {
        tipItem = GetComponent<CanvasGroup>();
        tipItemContent = transform.Find("Text").GetComponent<Text>();
        gameObject.SetActive(false);
    }



    /// <summary>
    /// 显示TIP筒子
    /// </summary>
    public void TipItemShow(string content)
    {
        if (tipItemTweener != null)
        {
            // Pausing stops the older fade from completing, so its OnComplete cannot hide the tip
            // being shown now.
            tipItemTweener.Pause();
        }

        tipItem.alpha = 1;
        tipItemContent.text = content;
        tipItem.gameObject.SetActive(true);
        gameObject.SetActive(true);  
        tipItemTweener = tipItem.DOFade(0, 2.0f);
        tipItemTweener.OnComplete(delegate ()
        {
            tipItemTweener = null;
            tipItem.gameObject.SetActive(false);
            gameObject.SetActive(false);
        });
    }
}
