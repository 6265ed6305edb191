/*
 * Tries out DOTween on a UI image. On start it logs two text colours, scales the image up by 5
 * over one second, fades a CanvasGroup (added if missing) to 0, and logs from the tween's play and
 * step-complete callbacks; pressing B scales the image back down by 5.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ceshi : MonoBehaviour
{
    public Image image;
    Tweener test;

    public Text t;
    public Text t1;

    private void Start()
    {
        Debug.Log(t.color + "   " + t1.color);
        test = image.rectTransform.DOScale(5, 1).SetRelative();

        CanvasGroup c=GetComponent<CanvasGroup>();
        if (c == null) c = gameObject.AddComponent<CanvasGroup>();
        c.DOFade(0, 0.5f);

        test.OnPlay(Action1);
        test.OnStepComplete(Action1);
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.B))
        {
            image.rectTransform.DOScale(-5, 1).SetRelative();
        }
    }

    private void Action1()
    {
        Debug.Log("dadada");
    }

    void Move()
    {
        test.PlayForward();
    }
}
