/// <summary>
/// Four refresh kinds with explicit values 0 through 3.
/// </summary>
public enum RefreshKind
{
    A = 0,
    B = 1,
    C = 2,
    D = 3
}
