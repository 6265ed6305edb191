/// <summary>
/// PVE modes, Endless 0 and Mission 1.
/// </summary>
public enum PveMode
{
    Endless,
    Mission
}
