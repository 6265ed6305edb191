/*
 * Shows a tip by sliding two side images in and dropping a text banner from above, and hides it by
 * reversing the same tweens. Start moves the text off the top, builds paused, reusable DOTween
 * tweeners and deactivates the object. TipsShow plays the side slides, and when the left slide
 * completes, the text drops in and a sound plays. TipsHide plays all three tweens backwards, and
 * the object deactivates once the left tween has rewound.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class NoviceTips : MonoBehaviour
{
    private Text content;
    private Image left;
    private Image right;

    private Tweener leftTweener;
    private Tweener rightTweener;
    private Tweener contentTweener;
    
    public bool isShow { get; private set; }

    void Start()
    {
        isShow = false;
        content = transform.Find("Text").GetComponent<Text>();
        left = transform.Find("left").GetComponent<Image>();
        right = transform.Find("right").GetComponent<Image>();
        Vector2 newPos = content.rectTransform.anchoredPosition;
        // Lifts the text to half the screen height plus half its own height. localPosY is the
        // distance moved: screen 1080 and text height 100 give 590, and a start of 200 gives 390,
        // which the content tween travels back down.
        newPos.y = Screen.height/2f + content.rectTransform.rect.height / 2;
        float localPosY = newPos.y - content.rectTransform.anchoredPosition.y;
        content.rectTransform.anchoredPosition = newPos;
        SetTween(localPosY);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Relies on the tweeners built in Start.
    /// </summary>
    public void TipsShow(string text)
    {
        isShow = true;
        gameObject.SetActive(true);
        leftTweener.PlayForward();
        rightTweener.PlayForward();
        content.text = text;
    }
    public void TipsHide()
    {
        isShow = false;
        leftTweener.PlayBackwards();
        rightTweener.PlayBackwards();
        contentTweener.PlayBackwards();
    }

    private void SetTween(float contentY)
    {
        // Pushes each image outward by its own width; the tweens below slide it back by the same
        // width over 0.3 seconds.
        left.rectTransform.anchoredPosition -= new Vector2(left.rectTransform.rect.width, 0);
        right.rectTransform.anchoredPosition += new Vector2(right.rectTransform.rect.width, 0);
        leftTweener = left.rectTransform.DOLocalMoveX(left.rectTransform.rect.width, 0.3f).SetRelative();
        rightTweener = right.rectTransform.DOLocalMoveX(-right.rectTransform.rect.width, 0.3f).SetRelative();
        contentTweener = content.rectTransform.DOLocalMoveY(-contentY, 0.2f).SetRelative();
        leftTweener.OnRewind(delegate { gameObject.SetActive(false); } );
        // AutoKill off keeps the tweeners alive for repeated show and hide calls, and Pause stops
        // them from playing on creation.
        leftTweener.SetAutoKill(false);
        rightTweener.SetAutoKill(false);
        contentTweener.SetAutoKill(false);
        leftTweener.Pause();
        rightTweener.Pause();
        contentTweener.Pause();

        leftTweener.OnComplete(delegate
        {
            contentTweener.PlayForward();
            SoundManager.instance.Play("heading_bron");
        });
    }
}
