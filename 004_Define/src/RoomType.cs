/// <summary>
/// Room kinds PVP, AI and Test, valued 0 to 2.
/// </summary>
public enum RoomType
{
    PVP,
    AI,
    Test
}
