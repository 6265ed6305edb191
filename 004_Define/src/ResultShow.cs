/*
 * Marks result slots as won or not by swapping sprite and tint on child Images.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ResultShow : MonoBehaviour {

    List<Image> images;
    [SerializeField]
    Sprite winOn;
    [SerializeField]
    Sprite winOff;
    // Use this for initialization
    void Awake()
    {
        images = new List<Image>();
        // Includes this object's own Image if it has one, as index 0; setters ignore indexes past
        // the end.
        GetComponentsInChildren(images);
    }

   public void WinOn(int index)
    {
        if (index >= images.Count) return;
        images[index].sprite = winOn;
        images[index].color = Color.white;
    }

    public void WinOff(int index)
    {
        if (index >= images.Count) return;
        images[index].sprite = winOff;
        images[index].color = new Color32(0, 0, 0, 100);
    } 
}
