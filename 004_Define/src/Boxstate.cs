/// <summary>
/// Internal, so only visible inside this assembly; default is locked.
/// </summary>
enum Boxstate
{
    locked,//处于未解锁上锁状态
    unlocking,
    unlocked,//已解锁
    Empty,//无宝箱
}
