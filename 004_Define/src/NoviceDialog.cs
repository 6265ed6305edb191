/*
 * Shows a speech bubble at a world position and types its text in with a DOTween animation,
 * optionally calling a callback when the typing ends.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class NoviceDialog : MonoBehaviour
{
    private Text diaLog;
	// Use this for initialization
	void Start ()
    {
        diaLog = transform.Find("Text").GetComponent<Text>();
        gameObject.SetActive(false);
	}
	
    public void TextShow(string text,Vector3 pos,TweenCallback complete = null)
    {
        // For x at or below zero both the bubble and its Text are mirrored, so the bubble flips
        // while the two -1 scales cancel and the text still reads normally.
        if (pos.x > 0)
        {
            transform.localScale = Vector3.one;
            diaLog.transform.localScale = Vector3.one;
        }
        else
        {
            transform.localScale = new Vector3(-1, 1, 1);
            diaLog.transform.localScale = new Vector3(-1,1,1);
        }
        diaLog.text = string.Empty;
        gameObject.SetActive(true);
        transform.position = pos;
        // Typing takes 0.02 s per character, so 50 characters take 1 second.
        int time = text.Length;
        var tweener = diaLog.DOText(text, time * 0.02f).SetEase(Ease.Linear);
        if (complete != null)
            tweener.OnComplete(complete);
    }
}
