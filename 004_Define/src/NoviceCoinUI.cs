/*
 * Pooled floating "+coin" label that rises and fades over two seconds, then returns itself to the
 * pool.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class NoviceCoinUI : MonoBehaviour
{
    private Tweener moveTweener;
    private Tweener alphaTweener;
    private RectTransform rectTransform;
    private CanvasGroup canvasGroup;
    private Text text;

    void Awake()
    {
        text = GetComponent<Text>();
        rectTransform = GetComponent<RectTransform>();
        canvasGroup = GetComponent<CanvasGroup>();
        text.font = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "SourceHanSansCN-Bold") as Font;
    }


    public void Show(int coin, Transform parent, Vector3 pos)
    {
        text.text = "+" + coin;
        transform.SetParent(parent, false);
        transform.localEulerAngles = Vector3.zero;
        transform.position = pos;
        // A pooled label comes back fully faded, so alpha is reset.
        canvasGroup.alpha = 1;
        // A relative move: 150 local units up from wherever the label was placed.
        moveTweener = rectTransform.DOLocalMoveY(150, 2).SetRelative();
        alphaTweener = canvasGroup.DOFade(0, 2);
        alphaTweener.OnComplete(() => { GenericityPool<NoviceCoinUI>.SaveGameObject(this); });
    }
}
