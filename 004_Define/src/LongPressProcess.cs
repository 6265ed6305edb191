/*
 * Draws the hold progress of the LongPressButton set as Current, as an image fill from PressTime /
 * PressNeed. For example, 1 second of 2 gives 0.5. Init registers this as the buttons' shared
 * Process. Once the button is no longer Down, the component hides itself, drops Current and
 * empties the fill.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LongPressProcess : MonoBehaviour
{
    public LongPressButton Current;

    private Image Image;

    private bool Inited;

    public void Init()
    {
        if (!Inited)
        {
            Inited = true;
            LongPressButton.Process = this;
            Image = GetComponent<Image>();
        }
    }

    private void Start()
    {
        Init();
    }

    private void Update()
    {
        if (Current != null)
        {
            if (Current.Down)
            {
                Image.fillAmount = Current.PressTime / Current.PressNeed;
            }
            else
            {
                gameObject.SetActive(false);
                Current = null;
                Image.fillAmount = 0;
            }
        }
    }
}
