/// <summary>
/// Hero status states, Burnning explicitly 0 and each later member one higher. Names largely match
/// EffShowType but numbers do not: Tbuff_Aim is 10 here and 4 there, and EffShowType also has
/// Nothing and Absorb, so casting between the two maps to different members.
/// </summary>
public enum HeroState
{
    Burnning = 0,//燃烧
    Cursing,//诅咒
    CurseEnd,//诅咒效果结束
    Bleeding,//流血
    Immob,//禁锢2103
    Slow,//减速2100
    Silence,//沉默9003
    ShutUp,//封印9002
    Stun,//眩晕9001
    TimeSlow,//时空减速2150
    Tbuff_Aim,
    Tbuff_Heal,
    Tbuff_Atk,
    ForbidAbsorb,//禁锢 禁止吸血 370000
    HealShield,
    Snp_Target,
    Fmg_Fire,
    Bow_Weak,
    Blk_Forget,
    Bzk_Shield,
    Plc_AimLine,
    Plc_Lock,
    Rvv_Wheel_Crit,
    Rvv_Wheel_Bloodsuck,
    Rvv_Wheel_Bonus,
    Rvv_Crit,
    Rvv_Bloodsuck,
    Rvv_Bonus,
    Shadow,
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
