/*
 * Per-hero switch button that counts its cooldown down each frame, drains the CD overlay and
 * reports completion by index to its NetWorkingSwitchBtn.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class SwitchChildBtn : MonoBehaviour {

    NetWorkingSwitchBtn netWorkingSwitchBtn;
    int btnIndex;
    float switchCD;
    Button button;
    Image cd;
    Image die;
    bool isStart;
    float timer;

    void Start()
    {
        isStart = false;
        timer = 0f;
        cd = transform.Find("CD").GetComponent<Image>();
        die = transform.Find("Die").GetComponent<Image>();
        // Overlays are hidden by zero scale and shown by scale one.
        cd.transform.localScale = Vector3.zero;
        die.transform.localScale = Vector3.zero;
    }

    void Update()
    {
        if (!isStart) return;
        timer -= Time.deltaTime;
        // Fill is remaining time over total: with switchCD 3, after 1.5 s it is 0.5.
        cd.fillAmount = timer / switchCD;
        if (timer <= 0.0f)
        {
            // AddButtonEvent must have run first to set the parent and index.
            netWorkingSwitchBtn.ComputingCDFinish(btnIndex);
            cd.transform.localScale = Vector3.zero;
            isStart = false;
        }
    }

    public void SetSwitchCD(float cd)
    {
        switchCD = cd;
    }

    public void AddButtonEvent(NetWorkingSwitchBtn netWorkingSwitchBtn, UnityAction call,int index)
    {
        btnIndex = index;
        this.netWorkingSwitchBtn = netWorkingSwitchBtn;
        this.button = GetComponent<Button>();
        button.onClick.AddListener(call);
    }

    public void StartComputingCD()
    {
        cd.transform.localScale = Vector3.one;
        cd.fillAmount = 1f;
        // SetSwitchCD must come first; the timer restarts at the full cooldown.
        timer = switchCD;
        isStart = true;
    }

    public void Die()
    {
        button.interactable = false;
        ColorBlock colorBlock = button.colors;
        colorBlock.disabledColor = Color.gray;
        die.transform.localScale = Vector3.one;
    }
}
