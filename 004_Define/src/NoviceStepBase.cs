/*
 * Base for tutorial steps that form a singly linked chain. The manager starts a step with
 * StartExecute and ticks it with ExecuteStep while it is current, and ExecuteNextStep hands
 * control to the successor. Send reports tutorial progress to the data server.
 */
using ProtoBuf;
using UnityEngine;

public class NoviceStepBase
{
    /// <summary>
    /// Null for the last step; NoviceStepManager sets it once.
    /// </summary>
    private NoviceStepBase nextStep;
    public int stepIndex { get; protected set; }

    protected NoviceController noviceController;

    protected NoviceStepManager manager;
    
    public NoviceStepBase(NoviceController controller, NoviceStepManager manager)
    {
        noviceController = controller;
        this.manager = manager;
    }

    public virtual void StartExecute()
    {
    }
    public virtual void ExecuteStep()
    {
    }
    public virtual void OnStepExit()
    {
    }

    /// <summary>
    /// 设置下一步
    /// </summary>
    /// <param name="step"></param>
    public void SetNextStep(NoviceStepBase step)
    {
        nextStep = step;
    }

    /// <summary>
    /// 执行下一步
    /// </summary>
    public void ExecuteNextStep()
    {
        // Does nothing on the last step. Otherwise this step cleans up first, then the manager
        // switches so ExecuteStep no longer reaches this step, and only then does the next step
        // start.
        if (nextStep != null)
        {
            OnStepExit();
            manager.SetCurrentStep(nextStep);
            nextStep.StartExecute();
        }
    }

    //发送新手引导消息给服务器
    protected void Send(DataServerMessage.NewPlayerCode code, DataServerMessage.NewPlayerRequest request = null)
    {
        // Creates a request when none is given; Code is always overwritten before the request is
        // serialized and sent as Logic_NewPlayer.
        if (request == null)
        {
            request = new DataServerMessage.NewPlayerRequest();
        }
        request.Code = code;
        DataServerSend.LogicBusinessSend(Define.DataZip.Serialize(request), DataServerMessage.LogicRequestCode.Logic_NewPlayer);
    }
}
