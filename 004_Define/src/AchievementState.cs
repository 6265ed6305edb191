/// <summary>
/// Achievement progress states numbered from 1, so value 0 names no member.
/// </summary>
public enum AchievementState
{
    Unfinished = 1,
    FinishedUnreceived = 2,
    FinishedReceived = 3,
}
