/// <summary>
/// Battle sizes; Null is explicitly 0, then _1v1 is 1 and _3v3 is 2.
/// </summary>
public enum BattleType
{
    Null = 0,
    _1v1,
    _3v3
}
