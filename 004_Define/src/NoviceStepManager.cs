/// <summary>
/// Builds the seventeen tutorial steps and links each to the next in numeric order. It marks step 1
/// as current without starting it. StartStep begins the current step and ExecuteStep forwards the
/// tick. The steps advance themselves through NoviceStepBase.ExecuteNextStep, which calls
/// SetCurrentStep, so the manager never moves forward on its own.
/// </summary>
public class NoviceStepManager
{

    /// <summary>
    /// Step 1 is set in the constructor, so this has a value from then on.
    /// </summary>
    public int currentStepIndex => currentNoviceStep.stepIndex;

    public NoviceStepManager(NoviceController controller)
    {

        NoviceStepBase step1 = new NoviceStep1(controller, this);
        NoviceStepBase step2 = new NoviceStep2(controller, this);
        NoviceStepBase step3 = new NoviceStep3(controller, this);
        NoviceStepBase step4 = new NoviceStep4(controller, this);
        NoviceStepBase step5 = new NoviceStep5(controller, this);
        NoviceStepBase step6 = new NoviceStep6(controller, this);
        NoviceStepBase step7 = new NoviceStep7(controller, this);
        NoviceStepBase step8 = new NoviceStep8(controller, this);
        NoviceStepBase step9 = new NoviceStep9(controller, this);
        NoviceStepBase step10 = new NoviceStep10(controller, this);
        NoviceStepBase step11 = new NoviceStep11(controller, this);
        NoviceStepBase step12 = new NoviceStep12(controller, this);
        NoviceStepBase step13 = new NoviceStep13(controller, this);
        NoviceStepBase step14 = new NoviceStep14(controller, this);
        NoviceStepBase step15 = new NoviceStep15(controller, this);
        NoviceStepBase step16 = new NoviceStep16(controller, this);
        NoviceStepBase step17 = new NoviceStep17(controller, this);
        // Step 17 gets no successor, so its ExecuteNextStep does nothing and the chain ends there.
        step1.SetNextStep(step2);
        step2.SetNextStep(step3);
        step3.SetNextStep(step4);
        step4.SetNextStep(step5);
        step5.SetNextStep(step6);
        step6.SetNextStep(step7);
        step7.SetNextStep(step8);
        step8.SetNextStep(step9);
        step9.SetNextStep(step10);
        step10.SetNextStep(step11);
        step11.SetNextStep(step12);
        step12.SetNextStep(step13);
        step13.SetNextStep(step14);
        step14.SetNextStep(step15);
        step15.SetNextStep(step16);
        step16.SetNextStep(step17);
        // Only marks step 1; nothing runs until StartStep.
        SetCurrentStep(step1);
    }

    public NoviceStepBase currentNoviceStep { get; private set; }

    /// <summary>
    /// Calls no start or exit hooks; NoviceStepBase.ExecuteNextStep calls OnStepExit before this
    /// and StartExecute after it.
    /// </summary>
    public void SetCurrentStep(NoviceStepBase step)
    {
        currentNoviceStep = step;
    }

    public void StartStep()
    {
        currentNoviceStep.StartExecute();
    }

    public void ExecuteStep()
    {
        if (currentNoviceStep != null)
        {
            currentNoviceStep.ExecuteStep();
        }
    }
}
