/// <summary>
/// Match flags where HasSymbolAndMatch 3 equals HasSymbol 1 or-ed with HasMatch 2.
/// </summary>
enum MatchStates
{
    HasSymbol = 1,
    HasMatch = 2,
    HasSymbolAndMatch = 3
}
