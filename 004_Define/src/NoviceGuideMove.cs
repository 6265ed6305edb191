/// <summary>
/// 新手引导场景中玩家的塔：操作同PlayerController，开始移动时通知OnMove（引导AI据此开火）
/// </summary>
public class NoviceGuideMove : PlayerController
{
    public delegate void onMove(Operation operation);
    public event onMove OnMove;

    protected override void IosOrAndroidMove()
    {
        // Captured before the base update so that OnMove fires only when movement switches to
        // Up_Down, not on every call while it stays there.
        bool moving = operation.move == (int)PlayerMove.Up_Down;
        base.IosOrAndroidMove();
        if (!moving && operation.move == (int)PlayerMove.Up_Down && OnMove != null)
        {
            OnMove(operation);
        }
    }
}
