/// <summary>
/// Rank kinds Fame, Streaking and Empty, valued 0 to 2.
/// </summary>
public enum RankType
{
    Fame,
    Streaking,
    Empty
}
