/// <summary>
/// Match flow states from Idle 0 through Gaming 4, plus SingleTesting at 5.
/// </summary>
public enum MatchState
{
    Idle,
    Matching,
    Confirming,
    Loading,
    Gaming,
    SingleTesting
}
