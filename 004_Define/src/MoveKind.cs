/// <summary>
/// Movement kinds forward, jump and ground, valued 0 to 2.
/// </summary>
public enum MoveKind
{
    forward,
    jump,
    ground,
}
