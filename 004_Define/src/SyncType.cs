/// <summary>
/// Sync message kinds from Move 0 through Test 8.
/// </summary>
public enum SyncType
{
    Move,
    Exchange,
    Aim,
    Aimming,
    Fire,
    Skill,
    Wrath,
    Emoji,
    Test
}
