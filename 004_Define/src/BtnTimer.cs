/*
 * Runs a six-second cooldown on one button. Start_ sets runKey to 1, disables the button and shows
 * the mask at full fill. Update then drains the fill each frame and calls End when the time is up,
 * which restores the button. Over sets runKey to 2, so Update leaves the button alone until Start_
 * runs again.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnTimer : MonoBehaviour
{
    private float time;
    private float tarTime;
    [HideInInspector] public int runKey;

    public bool usable;
    public Button btn;

    GameObject mask;
    Image cd;

    private void Awake()
    {
        // Expects the button's first child to be the mask object and its second child to carry the
        // cooldown Image.
        mask = btn.transform.GetChild(0).gameObject;
        cd = btn.transform.GetChild(1).GetComponent<Image>();
    }

    private void Start()
    {
        tarTime = 6;
        if (!usable)
            btn.interactable = false;

    }

    private void Update()
    {

        if (runKey == 1)
        {
            time += UnityEngine.Time.deltaTime;
            float c = time / tarTime;
            // Fill falls linearly from 1 to 0; e.g. 3 s into the 6 s cooldown gives 1 - 3/6 = 0.5.
            cd.fillAmount = 1 - c;
            if (time >= tarTime)
            {
                runKey = 0;
                End();
            }

        }
    }

    public void Start_()
    {
        runKey = 1;
        time = 0;
        if (usable)
            btn.interactable = false;
        cd.fillAmount = 1;
        mask.SetActive(true);
    }

    public void End()
    {
        runKey = 0;
        if (usable)
            btn.interactable = true;
        cd.fillAmount = 0;
        mask.SetActive(false);
    }

    /// <summary>
    /// 死亡禁用
    /// </summary>
    public void Over()
    {
        runKey = 2;
        if (usable)
            btn.interactable = false;
        cd.fillAmount = 0;
        mask.SetActive(false);
    }
}
