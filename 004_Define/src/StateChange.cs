/// <summary>
/// State change results, NothingHappend 0 through RecoverEnd 6.
/// </summary>
public enum StateChange
{ 
    NothingHappend,
    JustChange,
    BackToIdle,
    StartReload,
    ReloadEnd,
    ReloadBreak,
    RecoverEnd
}
