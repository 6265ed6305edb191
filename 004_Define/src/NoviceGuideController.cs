/*
 * Moves the novice guide through its steps in enum order, enabling the AI move script at the Fight
 * step and disabling it at Buff.
 */
using UnityEngine;

/// <summary>
/// 新手引导场景（NoviceGuide）的步骤：开火 → 命中 → 爆头 → 实战（AI开始行动） → AI死亡后进入Buff。
/// 引导事件由StepExecute报告，只有报告的是下一步时才前进
/// </summary>
public class NoviceGuideController : MonoBehaviour
{
    public enum NoviceStep
    {
        Fire,
        Fire2,
        Fire3,
        Fight,
        Buff,
    }

    public static NoviceGuideController Instance;

    public NoviceGuideAlMove noviceGuideAlMove;

    public NoviceStep CurrentStep { get; private set; }

    void Awake()
    {
        Instance = this;
        CurrentStep = NoviceStep.Fire;
    }

    public void StepExecute(NoviceStep step)
    {
        // Only the next value is accepted: at Fire, a report of Fire3 is ignored, and duplicate
        // reports do nothing.
        if (step != CurrentStep + 1)
        {
            return;
        }
        CurrentStep = step;
        switch (step)
        {
            case NoviceStep.Fire3:
                //爆头之后进入实战
                StepExecute(NoviceStep.Fight);
                break;
            case NoviceStep.Fight:
                noviceGuideAlMove.isEnable = true;
                break;
            case NoviceStep.Buff:
                noviceGuideAlMove.isEnable = false;
                break;
        }
    }
}
