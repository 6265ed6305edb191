/*
 * Pools TipMoveItem objects in a queue. Show takes a pooled item or creates one from the
 * UI/TipItem prefab. It then fades the text and image out over 1 second while moving the image up
 * to local y 150. When the move completes, the item is reset, hidden and queued again.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tip面板样式（滑出文字版）
/// </summary>
public class TipCommonMoveItem
{
    private Queue<TipMoveItem> queue;

    public TipCommonMoveItem()
    {
        queue = new Queue<TipMoveItem>();
    }

    public void Show(string content,Transform parent)
    {
        TipMoveItem item = null;
        if(queue.Count==0)
        {
            item= GameObject.Instantiate(Resources.Load<TipMoveItem>("UI/TipItem"));
            // The parent applies only to newly created items. A dequeued item stays under the
            // parent it was created with.
            item.transform.SetParent(parent);
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.transform.localEulerAngles = Vector3.zero;
        }else
        {
            item = queue.Dequeue();
        }
        item.gameObject.SetActive(true);
        item.Show(content);
        item.text.DOFade(0, 1.0f);
        item.image.DOFade(0, 1.0f);
        var tweener= item.image.rectTransform.DOLocalMoveY(150, 1.0f, false);
        tweener.OnComplete(delegate () {
            // The item rejoins the pool only when the move tween completes.
            queue.Enqueue(item);
            item.transform.localPosition = Vector3.zero;
            item.gameObject.SetActive(false);
        });
    }
}
