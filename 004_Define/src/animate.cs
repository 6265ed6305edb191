/*
 * Plays a repeated transform effect on its object: a scale pulse, a jump, a shake or a
 * show-and-hide. startanimate fills paramstime with five durations (cycle length, phase one, phase
 * two, lead interval and rest) from its arguments or from the inspector fields, then sets begin.
 * FixedUpdate counts timeforshow down from the cycle length and calls the effect chosen by kind.
 * At each cycle's end it decrements times and either restarts the countdown or, after the last
 * cycle, restores the position and resets kind and times. Each effect picks its phase by comparing
 * the remaining time with the summed durations.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class animate : MonoBehaviour
{
    /// <summary>
    /// 动画类型
    /// </summary>
    public animatekind kind;
    /// <summary>
    /// 计算
    /// </summary>
    public int times;

    /// <summary>
    /// 总次数
    /// </summary>
    private int alltimes;

    /// <summary>
    /// 第一阶段缩放的参数
    /// </summary>
    public float param;

    /// <summary>
    /// 计时器
    /// </summary>
    public float timeforshow;

    /// <summary>
    /// 动画总时长
    /// </summary>
    public float animatetimeall;

    /// <summary>
    /// 第一阶段时长
    /// </summary>
    public float step1;

    /// <summary>
    /// 第二阶段时长
    /// </summary>
    public float step2;

    /// <summary>
    /// 之前移动的时长
    /// </summary>
    public float beforemove;

    /// <summary>
    /// 平缓时间
    /// </summary>
    public float peacetime;

    /// <summary>
    /// 存储参数配置
    /// </summary>
    public List<float> paramstime;

    /// <summary>
    /// 是否开始
    /// </summary>
    public bool begin;

    /// <summary>
    /// Captured in Start; after the last repetition FixedUpdate puts the object back here, undoing
    /// the moves that jump and shake add frame by frame.
    /// </summary>
    Vector3 originalvec;

    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        originalvec = gameObject.transform.localPosition;
    }

    /// <summary>
    /// 每帧执行
    /// </summary>
    void FixedUpdate()
    {
        if(!begin)
            return;

        if (kind != animatekind.empty)
        {
            // With param or the countdown at zero, nothing animates and the error repeats on every
            // fixed step, so both must be nonzero before begin is set.
            if (param == 0 || timeforshow == 0)
            {
                Debug.LogError("参数错误");
                return;
            }
            // Inside FixedUpdate, Time.deltaTime returns the fixed timestep.
            timeforshow -= Time.deltaTime;

            // The effect runs only while the countdown is inside the cycle and repetitions remain.
            if (timeforshow > 0 && timeforshow <= paramstime[0] && times > 0)
            {
                switch (kind)
                {
                    case animatekind.empty:
                        Debug.LogError("动画总时长参数错误");
                        break;
                    case animatekind.scale:
                        scaling();
                        break;

                    case animatekind.jump:
                        Debug.Log("跳跃");
                        jump();
                        break;
                    case animatekind.shake:
                        Debug.Log("震动");
                        shake();
                        break;
                    case animatekind.showandhide:
                        showandhide();
                        break;
                    default:
                        break;
                }

            }
            else if (timeforshow < 0)
            {
                // One cycle has ended. E.g. with times 2, the first end resets the countdown to
                // paramstime[0], and the second drops times to 0 and stops.
                times--;
                if (times > 0)
                {
                    timeforshow = paramstime[0];
                }
                else if (times <= 0)
                {
                    // Only the position is restored; scale and rotation keep the last values an
                    // effect set.
                    gameObject.transform.localPosition = originalvec;
                    begin = false;
                    kind = animatekind.empty;
                    // times goes back to its starting count, so a later startanimate without
                    // durations reuses it.
                    times = alltimes;
                    return;
                }
            }
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// 开始动画
    /// </summary>
    /// <param name="send">动画类型</param>
    /// <param name="timesend">次数</param>
    /// <param name="paramsend">第一阶段参数</param>
    /// <param name="time">
    /// time[0]:动画总时长
    /// time[1]:第一阶段动画总时长
    /// time[2]:第二阶段动画总时长
    /// time[3]:之前移动的时长
    /// time[4]:平缓时间
    /// </param>
    public void startanimate(animatekind send, int timesend, float paramsend, params float[] time)
    {
        Debug.Log("startanimate");
        paramstime = new List<float>();

        // Five zeros come first so that indices 0 to 4 can be assigned; durations not supplied
        // stay 0, e.g. three values give no lead interval and no rest.
        for (int i = 0; i < 5; i++)
        {
            paramstime.Add(0);
        }

        if (time.Length >= 3)
        {
            // Only the two phases are checked against the total; the lead interval time[3] is not
            // counted.
            if (time[0] < time[1] + time[2])
            {
                Debug.LogError("参数错误，总时长小于两阶段的和");
                return;
            }

            timeforshow = time[0];
            Debug.Log("timeforshow" + timeforshow);
            // At most five values fit; a sixth index throws ArgumentOutOfRangeException.
            for (int i = 0; i < time.Length; i++)
            {
                paramstime[i] = time[i];
            }
            times = timesend;
            alltimes = times;
            Debug.Log(times);
            param = paramsend;
        }
        else
        {
            // With fewer than three durations, the inspector fields are used and timesend and
            // paramsend are ignored, so times and param keep their current values.
            timeforshow = animatetimeall;

            alltimes = times;
            paramstime[0] = animatetimeall;
            paramstime[1] = step1;
            paramstime[2] = step2;
            paramstime[3] = beforemove;
            paramstime[4] = peacetime;
        }
        //动画类型
        Debug.Log("" + times + " " + alltimes + param + send);
        kind = send;

        // From the next fixed step on, FixedUpdate starts counting down.
        begin = true;
    }

    /// <summary>
    /// 缩放动画
    /// </summary>
    private void scaling()
    {
        // per1 rises from 0 to 1 as phase one elapses, and per2 falls from 1 to 0 as phase two's
        // remaining time shrinks. The peak scale is 1 + sqrt(times/alltimes)(param-1), so it
        // shrinks over repetitions: param 1.5 with alltimes 2 peaks at 1.5 in the first cycle and
        // about 1.35 in the second.
        float per1 = Mathf.Sin((paramstime[0] - paramstime[3] - timeforshow) / paramstime[1] * Mathf.PI / 2);
        float per2 = Mathf.Sin((timeforshow - (paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2])) / paramstime[2] * Mathf.PI / 2);
        // With T = paramstime[0], the countdown passes through the lead interval (paramstime[3]),
        // phase one, phase two and then the rest. E.g. durations 1, 0.2, 0.2, 0.1 give the
        // interval from 0 to 0.1 s elapsed, phase one from 0.1 to 0.3, phase two from 0.3 to 0.5,
        // and the rest up to 1 s.
        if (timeforshow > paramstime[0])
        {
            Debug.LogError("timeforshow参数错误");
        }
        else if (timeforshow > paramstime[0] - paramstime[3] && timeforshow <= paramstime[0])
        {
            //间隔
            transform.localScale = Vector3.one;
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] && timeforshow > paramstime[0] - paramstime[3] - paramstime[1])
        {
            //第一阶段
            transform.localScale = Vector3.one + Mathf.Sqrt(times) / Mathf.Sqrt(alltimes) * Vector3.one * (param - 1) * per1;
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] - paramstime[1] && timeforshow > paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2])
        {
            //第二阶段
            transform.localScale = Vector3.one + Mathf.Sqrt(times) / Mathf.Sqrt(alltimes) * Vector3.one * (param - 1) * per2;
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2] && timeforshow >= 0)
        {
            //平缓
            transform.localScale = Vector3.one;
        }
        else if (timeforshow < 0)
        {
            Debug.LogError("animatetimeall的值应该是后四个参数的和");
        }
    }

    /// <summary>
    /// 跳跃动画
    /// </summary>
    private void jump()
    {
        // currentPosition is read every frame, so each phase adds its offset to where the object
        // already is and the moves accumulate over frames.
        Vector3 currentPosition = transform.transform.localPosition;

        // Phase one's fraction runs from 0 to 1 as the phase elapses; phase two's runs from -1 to
        // 0, so its offset points downward.
        if (timeforshow > paramstime[0])
        {
            Debug.LogError("timeforshow参数错误");
        }
        else if (timeforshow > paramstime[0] - paramstime[3] && timeforshow <= paramstime[0])
        {
            //间隔
            transform.localPosition = transform.localPosition;
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] && timeforshow > paramstime[0] - paramstime[3] - paramstime[1])
        {
            //第一阶段
            transform.localPosition = currentPosition + new Vector3(0, 1, 0) * param * (paramstime[0] - paramstime[3] - timeforshow) / paramstime[1];
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] - paramstime[1] && timeforshow > paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2])
        {
            //第二阶段
            transform.localPosition = currentPosition + new Vector3(0, 1, 0) * param * ((paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2] - timeforshow) / paramstime[2]);
            Debug.Log(transform.localPosition);
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2] && timeforshow >= 0)
        {
            //平缓
            transform.localPosition = transform.localPosition;
        }
        else if (timeforshow < 0)
        {
            currentPosition = Vector3.zero;
            Debug.LogError("animatetimeall的值应该是后四个参数的和");
        }
    }

    /// <summary>
    /// 震动动画
    /// </summary>
    private void shake()
    {
        // Uses the same phase layout and accumulating move as jump, along the x axis, with the
        // phase-two term subtracted.
        Vector3 currentPosition = transform.localPosition;
        Debug.Log(currentPosition);

        if (timeforshow > paramstime[0])
        {
            Debug.LogError("timeforshow参数错误");
        }
        else if (timeforshow > paramstime[0] - paramstime[3] && timeforshow <= paramstime[0])
        {
            //间隔
            transform.localPosition = transform.localPosition;
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] && timeforshow > paramstime[0] - paramstime[3] - paramstime[1])
        {
            //第一阶段
            transform.localPosition = currentPosition + new Vector3(1, 0, 0) * param * (paramstime[0] - paramstime[3] - timeforshow) / paramstime[1];
            Debug.Log(transform.localPosition);
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] - paramstime[1] && timeforshow > paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2])
        {
            //第二阶段
            transform.localPosition = currentPosition - new Vector3(1, 0, 0) * param * ((paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2] - timeforshow) / paramstime[2]);
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2] && timeforshow >= 0)
        {
            //平缓
            transform.localPosition = transform.localPosition;
        }
        else if (timeforshow < 0)
        {
            currentPosition = Vector3.zero;
            Debug.LogError("animatetimeall的值应该是后四个参数的和");
        }
    }

    private void showandhide()
    {
        Vector3 currentPosition = transform.localPosition;
        // Scale is zeroed first on every frame and the phases then overwrite it, so during the
        // rest the object stays hidden.
        transform.localScale = Vector3.zero;

        // In the interval the object grows from 0 to full size over paramstime[3] while moving up.
        // In phase one it is full size and tilted on z. In phase two it shrinks back to 0 while
        // moving up, and in the rest it is hidden.
        if (timeforshow > paramstime[0])
        {
            Debug.LogError("参数错误");
        }
        else if (timeforshow > paramstime[0] - paramstime[3] && timeforshow <= paramstime[0])
        {
            //间隔
            transform.localScale = Vector3.one * Mathf.Sin((paramstime[0] - timeforshow) / paramstime[3] * Mathf.PI / 2);
            transform.localPosition = currentPosition + new Vector3(0, 1, 0) * param * (timeforshow - (paramstime[0] - paramstime[3])) / paramstime[1];
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] && timeforshow > paramstime[0] - paramstime[3] - paramstime[1])
        {
            //第一阶段
            transform.localScale = Vector3.one;
            // The tilt goes from 30 × paramstime[1] degrees down to 0 as the phase ends; e.g. a
            // 0.2 s phase starts at 6 degrees.
            transform.localEulerAngles = new Vector3(0, 0, 30) * (timeforshow - (paramstime[0] - paramstime[3] - paramstime[1]));
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] - paramstime[1] && timeforshow > paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2])
        {
            //第二阶段
            transform.localScale = Vector3.one * Mathf.Sin((timeforshow - (paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2])) / paramstime[2] * Mathf.PI / 2);
            // Scale and offset both follow the phase's remaining fraction, so the object shrinks
            // to nothing as phase two ends.
            transform.localPosition = currentPosition + new Vector3(0, 1, 0) * param * (timeforshow - (paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2])) / paramstime[2];
        }
        else if (timeforshow <= paramstime[0] - paramstime[3] - paramstime[1] - paramstime[2] && timeforshow >= 0)
        {
            //平缓
            transform.localScale = Vector3.zero;
        }
        else if (timeforshow < 0)
        {
            currentPosition = Vector3.zero;
            Debug.LogError("animatetimeall的值应该是后四个参数的和");
        }
    }


    private void showbattlemessage()
    {
        if (timeforshow > 0 && timeforshow < 0.03f)
        {
            transform.localPosition = originalvec + new Vector3(0, 60, 0) * timeforshow / 0.03f;
        }
        else if (timeforshow >= 0.03f && timeforshow < 0.36f)
        {
            transform.localPosition = originalvec + new Vector3(0, 60, 0);
        }
        else if (timeforshow >= 0.36 && timeforshow < 0.63f)
        {
            transform.localPosition = originalvec + new Vector3(0, 60, 0) + new Vector3(0, 60, 0) * (timeforshow - 0.36f) / (0.63f - 0.36f);
        }
        else if (timeforshow >= 0.63f && timeforshow <= 0.72f)
        {
            transform.localPosition = originalvec + new Vector3(0, 120, 0) + new Vector3(0, 30, 0) * (timeforshow - 0.63f) / (0.72f - 0.63f);
        }

        if (timeforshow > 0 && timeforshow < 0.06f)
        {
            transform.localScale = Vector3.one * 1.0666667f * timeforshow / 0.06f;
        }
        else if (timeforshow >= 0.060f && timeforshow < 0.12)
        {
            transform.localScale = Vector3.one * 1.0f + Vector3.one * (0.93333334f - 1.0666667f) * (timeforshow - 0.06f) / (0.12f - 0.06f);
        }
        else if (timeforshow >= 0.12f && timeforshow < 0.15f)
        {
            transform.localScale = Vector3.one * 0 + Vector3.one * (1f - 0f) * (timeforshow - 0.12f) / (0.150000006f - 0.12f);
        }
        else if (timeforshow >= 0.15f && timeforshow < 0.54f)
        {
            transform.localScale = Vector3.one * 1f + Vector3.one * (0.09666667f - 1f) * (timeforshow - 0.15f) / (0.54f - 0.15f);
        }
        else if (timeforshow >= 0.54f && timeforshow < 0.6f)
        {
            transform.localScale = Vector3.one * 0.0f + Vector3.one * (0f - 0f) * (timeforshow - 0.54f) / (0.6f - 0.54f);
        }
        else if (timeforshow >= 0.6f && timeforshow < 0.63f)
        {
            transform.localScale = Vector3.one * 0.0f + Vector3.one * (0f - 0f) * (timeforshow - 0.6f) / (0.63f - 0.6f);
        }
        else if (timeforshow >= 0.63f && timeforshow <= 0.72f)
        {
            transform.localScale = Vector3.one * 0.0f + Vector3.one * (0f - 0f) * (timeforshow - 0.63f) / (0.72f - 0.63f);
        }

        if (timeforshow > 0 && timeforshow < 0.06f)
        {
            transform.localEulerAngles = Vector3.zero + new Vector3(0, 0, 1) * -4.5f * timeforshow / 0.06f;
        }
        else if (timeforshow >= 0.06f && timeforshow < 0.15f)
        {
            transform.localEulerAngles = new Vector3(0, 0, -4.5f) + new Vector3(0, 0, 1) * (3.2f - -4.5f) * (timeforshow - 0.06f) / (0.14999999f - 0.06f);
        }
        else if (timeforshow >= 0.15f && timeforshow < 0.18f)
        {
            transform.localEulerAngles = new Vector3(0, 0, 3.2f) + new Vector3(0, 0, 1) * (-2.5f - 3.2f) * (timeforshow - 0.15f) / (0.18000001f - 0.15f);
        }
        else if (timeforshow >= 0.18f && timeforshow < 0.24f)
        {
            transform.localEulerAngles = new Vector3(0, 0, -2.5f) + new Vector3(0, 0, 1) * (1.9f - -2.5f) * (timeforshow - 0.18f) / (0.24f - 0.18f);
        }
        else if (timeforshow >= 0.24f && timeforshow < 0.27f)
        {
            transform.localEulerAngles = new Vector3(0, 0, 1.9f) + new Vector3(0, 0, 1) * (0.1f - 1.9f) * (timeforshow - 0.24f) / (0.27000001f - 0.24f);
        }
        else if (timeforshow >= 0.27f && timeforshow < 0.36f)
        {
            transform.localEulerAngles = new Vector3(0, 0, 0.1f) + new Vector3(0, 0, 1) * (-4.5f - 0.1f) * (timeforshow - 0.27f) / (0.36f - 0.27f);
        }
        else if (timeforshow >= 0.36f && timeforshow < 0.54f)
        {
            transform.localEulerAngles = new Vector3(0, 0, 0) + new Vector3(0, 0, 1) * (-4.5f - 0) * (timeforshow - 0.36f) / (0.54f - 0.36f);
        }
        else if (timeforshow >= 0.54f && timeforshow < 0.72f)
        {
            transform.localEulerAngles = new Vector3(0, 0, -4.5f);
        }
    }
}
