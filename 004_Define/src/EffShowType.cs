/*
 * Effect display kinds, written to JSON as member names by StringEnumConverter, so renaming a
 * member breaks existing JSON that uses the old name. Numbers differ from HeroState: Tbuff_Aim is
 * 4 here but 10 there.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
[JsonConverter(typeof(StringEnumConverter))]
public enum EffShowType
{
    /// <summary>
    /// Nothing is 0, so an unset field shows no effect.
    /// </summary>
    Nothing ,
    Burnning,//燃烧
    Cursing,//诅咒
    CurseEnd,//诅咒效果结束
    Tbuff_Aim,
    Tbuff_Heal,
    Tbuff_Atk,
    Bleeding,//流血
    Absorb,//吸收2102
    Immob,//禁锢
    Slow,//减速2100
    Silence,//沉默9003
    ShutUp,//封印9002
    Stun,//眩晕9001
    TimeSlow,//时空减速2150
    Shadow,//影像（创建）3002
    ForbidAbsorb,//禁锢 禁止吸血 370000
    HealShield,
    Rvv_Wheel_Crit,
    Rvv_Wheel_Bloodsuck,
    Rvv_Wheel_Bonus,
    Rvv_Crit,
    Rvv_Bloodsuck,
    Rvv_Bonus,
    Snp_Target,
    Fmg_Fire,
    Bow_Weak,
    Plc_AimLine,
    Plc_Lock,
    Blk_Forget,
    Bzk_Shield,
    PreExplode,
    Blind,
    Unbreakable,
    Death_Protect,
    Death_Reward,
    Death_Punish,
    Runningfire,
    Silverbullet,
    SuckMP,
    Countdown,
    Execute,
    Barbarian,
    Angry,
    Invincible,
    Weak
}
