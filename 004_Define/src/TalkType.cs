/// <summary>
/// 英雄说话的类型，值即 HeroBase.Talk 的参数（1 嘲讽  4 爆头）
/// </summary>
public enum TalkType
{
    Miss = 1,
    Headshot = 4,
}
