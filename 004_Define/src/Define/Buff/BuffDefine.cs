/*
 * Names the numbers a buff system is built from: how a new buff competes with one already present,
 * which effect it applies, whom it targets, which event fires it, which value it reads, which
 * condition it checks and how parameters combine. The types hold no logic, only named numbers.
 */
namespace Define.Buff
{
    public enum BuffCompete
    {
        /// <summary>
        /// None is 0, so a BuffCompete field left at its default holds None.
        /// </summary>
        None = 0,
        Eternal = 1,
        Indie = 2,
        Refresh = 3,
        RefreshtoMax = 4,
        Add = 5,
        Cancel = 6,
    }

    public enum BuffEffect
    {
        /// <summary>
        /// Members run without gaps from 0 to 57, and DoNothing is the default for an unset effect.
        /// </summary>
        DoNothing = 0,
        CreateBuff = 1,
        CreateBuffByChance = 2,
        DestroyBuff = 3,
        AddOnCount = 4,
        AddDegree = 5,
        AddDegree_pc = 6,
        AddDegree_pm = 7,
        SetDegree = 8,
        SetDegree_pm = 9,
        AddEff = 10,
        RemoveEff = 11,
        AddCoin = 12,
        AddCoin_pc = 13,
        HP = 14,
        GlobalHP = 15,
        MaxHP = 16,
        SuckHP = 17,
        RealDmg = 18,
        Invincible = 19,
        Immortal = 20,
        Die = 21,
        Tshield = 22,
        Eshield = 23,
        ShieldCollider = 24,
        MP = 25,
        MaxMP = 26,
        SuckMP = 27,
        EnergyRecover = 28,
        Bullet = 29,
        MaxBullet = 30,
        BulletSpeedParam = 31,
        UpdateBulletSpeedParam = 32,
        B_Dmgp = 33,
        B_Bloodsuck = 34,
        B_Coin = 35,
        B_CarryBuff = 36,
        DmgParam = 37,
        DmgedParam = 38,
        HeadDmgParam = 39,
        WeaponAtk = 40,
        AimLineModify = 41,
        ReloadTime = 42,
        ChargeTime = 43,
        MoveSpeedParam = 44,
        Disarm = 45,
        Silence = 46,
        Stop = 47,
        Break = 48,
        Lock = 49,
        Assist = 50,
        Absorb = 51,
        Stun = 52,
        Shadow = 53,
        BowmanShot = 54,
        BlackmanShot = 55,
        ClearSkill = 56,
        SkillState = 57,
    }

    public enum BuffManagerType
    {
        Hero = 0,
        Palyer = 1,
    }

    public enum BuffReference
    {
        Null = 0,
        HP = 1,
        MaxHP = 2,
        MP = 3,
        MaxMP = 4,
        Bullet = 5,
        Dmg = 6,
        RealDmg = 7,
        ShieldDmg = 8,
        OverDmg = 9,
        Heal = 10,
        OverHeal = 11,
        LostHPPercent = 12,
        ByCreate = 13,
        PeriodicJump = 14,
        /// <summary>
        /// Count is an ordinary member with value 15, not the number of members, since nine more
        /// follow it.
        /// </summary>
        Count = 15,
        NormalizeCount = 16,
        LifeTime = 17,
        Time = 18,
        TimeLeft = 19,
        Time_P = 20,
        TimeLeft_P = 21,
        BaseAtk = 22,
        Atk = 23,
        PositiveHeightDifferencePercent = 24,
    }

    public enum BuffTarget
    {
        Null = 0,
        Global = 1,
        Self = 2,
        CurrentSelf = 3,
        Opposite = 4,
        SelfPlayer = 5,
        OppositePlayer = 6,
        Sourse = 7,
    }

    public enum BuffTriggle
    {
        /// <summary>
        /// On (0), After (1024) and ed (2048) lie above every event value (1 to 23) and share no
        /// bits with them, so adding or OR-ing one onto an event keeps both readable, e.g. After +
        /// Hit = 1024 + 11 = 1035, while On + Hit is just Hit.
        /// </summary>
        On = 0,
        After = 1024,
        ed = 2048,
        Start = 1,
        Destroy = 2,
        TimeOut = 3,
        Remove = 4,
        Periodic = 5,
        EtenalPeriodic = 6,
        Kill = 7,
        Appear = 8,
        Disappear = 9,
        ExchangeDown = 10,
        Hit = 11,
        BodyHit = 12,
        HeadHit = 13,
        Dmg = 14,
        DmgShield = 15,
        DmgHP = 16,
        BreakShield = 17,
        Heal = 18,
        OverHeal = 19,
        Fire = 20,
        Skill = 21,
        Move = 22,
        Aim = 23,
    }

    public enum Condition
    {
        /// <summary>
        /// Null is 0, so an unset Condition reads as Null.
        /// </summary>
        Null = 0,
        BuffExist = 1,
        BuffNotExist = 2,
        HP = 3,
        HPP = 4,
        MP = 5,
        Bullet = 6,
        HeightP = 7,
        Assist = 8,
        Move = 9,
    }

    public enum ParamMethod
    {
        Null = 0,
        BeforeAdd = 1,
        Params = 2,
        AfterAdd = 3,
    }
}
