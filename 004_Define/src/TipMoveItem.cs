/*
 * An item with an Image and a child Text found in Awake. Show resets both to full opacity before
 * setting the text, so an item left transparent becomes visible again.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TipMoveItem : MonoBehaviour
{
    public Text text { get; private set; }

    public Image image { get; private set; }

    private void Awake()
    {
        image = GetComponent<Image>();
        text = transform.Find("Text").GetComponent<Text>();
    }

    public void Show(string content)
    {
        var color = text.color;
        color.a = 1;
        text.color = color;
        color = image.color;
        color.a = 1;
        image.color = color;
        text.text = content;
    }
}
