/*
 * Runs a skill button's cooldown. Use greys out the button and fills the cd overlay, CoolStart
 * begins the countdown, and Update empties the overlay linearly over coolTime before re-enabling
 * the button. Use does nothing while the single charge is spent.
 */
using UnityEngine;
using UnityEngine.UI;
public class SkillTimer : MonoBehaviour {
    public float coolTime;
    public Button btn;
    int curTimes;
    public Image cd;            
    float time;                 //计时器
    bool startKey;              //冷却开关
    void Awake()
    {
        curTimes = 1;
    }
    void Update()
    {
        time += Time.deltaTime;
        if (startKey)
        {
            // For example, with coolTime 4 and time 1, the fill is 1 − 0.25 = 0.75.
            float factor = time / coolTime;                     //表示冷却的进度
            cd.fillAmount = 1 - factor;
            if (time >= coolTime)                               //判断是否到了终点
            {
                startKey = false;
                CoolEnd();                                      //进入到冷却结束函数

            }
        }
    }
    public void Use()
    {
        if (curTimes >= 1)
        {
            cd.fillAmount = 1;
            curTimes = 0;
            btn.interactable = false;
        }
    }
    public void CoolStart()
    {

        time = 0;
        startKey = true;
    }
    void CoolEnd()
    {
        startKey = false;
        curTimes = 1;
        btn.interactable = true;
    }
}
