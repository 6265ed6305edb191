/// <summary>
/// Nothing is 0, so JoinMatch_N is 1 and BattleServer is 14; order sets every value.
/// </summary>
public enum Corder
{
    Nothing,
    JoinMatch_N,
    JoinMatch_A,     //新手匹配
    JoinTestMatch,   //测试服务器匹配 豪华描述
    JoinSingleTest,  //单机测试 豪华描述
    LeaveMatch,      //取消匹配
    OnlineCheck,     //在线状态检查
    CheckBack,       //在线回复
    LoadEnd,         //载入完成
    QuitGame,        //放弃游戏
    GameEnd,         //游戏结束
    SyncInfo,        //同步
    Ping,            //测速
    CancelConfirm,   //取消确认比赛
    BattleServer,    //战斗数据包
}
