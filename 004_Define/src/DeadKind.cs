/// <summary>
/// Death kinds with explicit values; None is 0 and Stop is 3.
/// </summary>
public enum DeadKind
{
    None = 0,
    Damage = 1,
    Slow = 2,
    Stop = 3
}
