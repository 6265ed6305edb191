/*
 * Drives a Text that counts down in FixedUpdate and shows HH:MM:SS. SetCountDown sets the time and
 * clears both callbacks, so the over and update callbacks must be set after it. The update
 * callback runs once at once when set, then on each fixed step while time is above zero. The over
 * callback runs once when time reaches zero. Awake registers a Lua table under the type name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Define;

public class CountDown : MonoBehaviour {
    private float time;
    private Text countDownText;
    private bool isStarted;
    private bool isFinished;
    private int hours;
	private int minutes;
	private int seconds;
    //倒计时结束回调
    private Action countDownOverEvent;
    //倒计时更新回调
    private Action countDownUpdateEvent;

    void Awake()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        countDownText = transform.GetComponent<Text>();
    }

    void CountDownStart()
    {
        isStarted = true;
        isFinished = false;
    }

    void SetText()
    {
        // The cast applies to time before the division. Time 3725.6 becomes 3725, giving hours 1,
        // minutes 2, seconds 5 and the text "01:02:05".
        hours = (int)time / 3600;
		minutes = ((int)time % 3600) / 60;
		seconds = ((int)time % 3600) % 60;
		countDownText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", hours, minutes, seconds);
    }

    /// <summary>
    /// 设置倒计时时间(秒数）
    /// </summary>
    /// <param name="seconds"></param>
    public void SetCountDown(float seconds, bool start = false)
    {
        time = seconds;
        isStarted = start;
        isFinished = false;
        // Clears callbacks from any earlier countdown, so listeners from a previous use never fire
        // for the new one.
        countDownOverEvent = null;
        countDownUpdateEvent = null;
    }

    /// <summary>
    /// 设置倒计时为0时调用回调函数
    /// </summary>
    /// <param name="action"></param>
    public void SetCountDownOverEvent(Action action)
    {
        countDownOverEvent = action;
    }

    /// <summary>
    /// 设置倒计时为每次更新时调用回调函数
    /// </summary>
    /// <param name="action"></param>
	public void SetCountDownUpdateEvent(Action action)
    {
        countDownUpdateEvent = action;
        // Runs the callback at once, so a display bound to it refreshes without waiting for the
        // next fixed step.
        action();
    }

    /// <summary>
    /// 获取剩余秒数
    /// </summary>
    /// <returns></returns>
    public float GetTheRestOfTime()
    {
        return time;
    }

    void FixedUpdate()
    {
        if(isStarted)
        {
            time -= Time.fixedDeltaTime;
            if (time > 0)
            {
                SetText();
                if (countDownUpdateEvent!=null)
                {
                    countDownUpdateEvent();
                }
            }
            else
            {
                // Clamps the time to zero, so GetTheRestOfTime never reports a negative remainder
                // after the end.
                time = 0;
                if (!isFinished)
                {
                    // Clearing isStarted stops later fixed steps from entering this branch, so the
                    // end is handled once.
                    isStarted = false;
                    isFinished = true;
                    if (countDownOverEvent != null)
                    {
                        // The end callback runs before the final text update. A callback that
                        // restarts the countdown clears isFinished and shows its new time.
                        countDownOverEvent();
                    }
                    SetText();
                }
            }
        }
    }
}
