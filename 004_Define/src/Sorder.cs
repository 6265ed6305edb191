using UnityEngine;

/// <summary>
/// Values differ from Corder's for shared names, e.g. GameEnd 4 here, 10 there.
/// </summary>
public enum Sorder
{
    Nothing,
    GameInfo,
    GameStart,   //游戏开始
    PingBack,
    GameEnd,        //游戏结束
    OnlineCheck,     //在线状态检查
    CheckBack,       //在线回复
    SyncInfo,        //同步
    BattleServer,   // 战斗数据包
    MatchServer,     // 匹配数据包
    ConfirmingState, // 服务器延迟的确认状态 每秒1次
}
