/// <summary>
/// Languages SCN 1 and EN 2; value 0 names no language.
/// </summary>
public enum LanguageType
{
    SCN = 1,
    EN = 2
}
