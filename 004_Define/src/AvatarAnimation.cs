/// <summary>
/// 英雄展示模型的动画状态名
/// </summary>
public enum AvatarAnimation
{
    Idle
}
