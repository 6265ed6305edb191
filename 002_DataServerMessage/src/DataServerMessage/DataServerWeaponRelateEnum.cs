/*
 * Declares three enums that travel in protobuf-net messages: upgrade methods, weapon statistic
 * kinds and weapon request codes. Each member's ProtoEnum Value is the integer written on the
 * wire, and it equals the member's C# value. Both ends of a connection must therefore agree on the
 * numbers, not the names. The types share no state and need no call order.
 */
using ProtoBuf;
using System;


namespace DataServerMessage
{
    /// <summary>
    /// Upgrade methods numbered 0 to 6 with no gaps. Renaming a member leaves the wire format
    /// unchanged, but renumbering one makes old and new peers read each other's messages as the
    /// wrong method.
    /// </summary>
    [ProtoContract(Name = @"UpWay")]
    public enum UpWay
    {

        [ProtoEnum(Name = @"UpIron", Value = 0)]
        UpIron = 0,
        [ProtoEnum(Name = @"UpWeapon", Value = 1)]
        UpWeapon = 1,
        [ProtoEnum(Name = @"UpFight", Value = 2)]
        UpFight = 2,
        [ProtoEnum(Name = @"UpMagic_Stone", Value = 3)]
        UpMagic_Stone = 3,
        [ProtoEnum(Name = @"UpSuper_Cube", Value = 4)]
        UpSuper_Cube = 4,
        [ProtoEnum(Name = @"UpReset_Crystal", Value = 5)]
        UpReset_Crystal = 5,
        [ProtoEnum(Name = @"UpChip", Value = 6)]
        UpChip = 6
    }

    /// <summary>
    /// Code inside the DataServerMessage namespace sees this enum as Type, ahead of System.Type
    /// from the using directive. A file elsewhere that imports both namespaces finds the bare name
    /// ambiguous and must qualify it.
    /// </summary>
    [ProtoContract(Name = @"Type")]
    public enum Type
    {

        [ProtoEnum(Name = @"Type_Default", Value = 0)]
        Type_Default = 0,
        /// <summary>
        /// Values 1 to 35 run without gaps. A new entry needs an unused number so that it never
        /// collides with an existing one.
        /// </summary>
        [ProtoEnum(Name = @"Total", Value = 1)]
        Total = 1,
        [ProtoEnum(Name = @"Win", Value = 2)]
        Win = 2,
        [ProtoEnum(Name = @"NoInjuredWin", Value = 3)]
        NoInjuredWin = 3,
        [ProtoEnum(Name = @"Coin", Value = 4)]
        Coin = 4,
        [ProtoEnum(Name = @"Time", Value = 5)]
        Time = 5,
        [ProtoEnum(Name = @"Kill", Value = 6)]
        Kill = 6,
        [ProtoEnum(Name = @"Type_Dead", Value = 7)]
        Type_Dead = 7,
        [ProtoEnum(Name = @"Distance", Value = 8)]
        Distance = 8,
        [ProtoEnum(Name = @"AimmingTime", Value = 9)]
        AimmingTime = 9,
        [ProtoEnum(Name = @"Fire", Value = 10)]
        Fire = 10,
        [ProtoEnum(Name = @"Type_Hit", Value = 11)]
        Type_Hit = 11,
        [ProtoEnum(Name = @"Damage", Value = 12)]
        Damage = 12,
        [ProtoEnum(Name = @"OverDamage", Value = 13)]
        OverDamage = 13,
        [ProtoEnum(Name = @"Injured", Value = 14)]
        Injured = 14,
        [ProtoEnum(Name = @"Healed", Value = 15)]
        Healed = 15,
        [ProtoEnum(Name = @"DestroyBullet", Value = 16)]
        DestroyBullet = 16,
        [ProtoEnum(Name = @"Type_SkillKill", Value = 17)]
        Type_SkillKill = 17,
        [ProtoEnum(Name = @"Type_LimitKill", Value = 18)]
        Type_LimitKill = 18,
        /// <summary>
        /// DistroyBullet (19) and DestroyBullet (16) are separate wire values, not aliases of each
        /// other. Code that counts one does not count the other.
        /// </summary>
        [ProtoEnum(Name = @"DistroyBullet", Value = 19)]
        DistroyBullet = 19,
        [ProtoEnum(Name = @"Type_Dodge", Value = 20)]
        Type_Dodge = 20,
        [ProtoEnum(Name = @"HeadShot", Value = 21)]
        HeadShot = 21,
        [ProtoEnum(Name = @"HeadShot_2", Value = 22)]
        HeadShot_2 = 22,
        [ProtoEnum(Name = @"HeadShot_3", Value = 23)]
        HeadShot_3 = 23,
        [ProtoEnum(Name = @"MultiHit", Value = 24)]
        MultiHit = 24,
        [ProtoEnum(Name = @"MultiHitCount", Value = 25)]
        MultiHitCount = 25,
        [ProtoEnum(Name = @"MultiHit_3", Value = 26)]
        MultiHit_3 = 26,
        [ProtoEnum(Name = @"MultiHit_4", Value = 27)]
        MultiHit_4 = 27,
        [ProtoEnum(Name = @"MultiHit_5", Value = 28)]
        MultiHit_5 = 28,
        [ProtoEnum(Name = @"MoveHitBody", Value = 29)]
        MoveHitBody = 29,
        [ProtoEnum(Name = @"MoveHitHead", Value = 30)]
        MoveHitHead = 30,
        [ProtoEnum(Name = @"Taunt", Value = 31)]
        Taunt = 31,
        [ProtoEnum(Name = @"HitHat", Value = 32)]
        HitHat = 32,
        [ProtoEnum(Name = @"Taunted", Value = 33)]
        Taunted = 33,
        [ProtoEnum(Name = @"HatFall", Value = 34)]
        HatFall = 34,
        [ProtoEnum(Name = @"TripleKill", Value = 35)]
        TripleKill = 35,
        /// <summary>
        /// A second block starts at 101 and leaves 36 to 100 unassigned. For example, LifeTime is
        /// written as 101, not as 36.
        /// </summary>
        [ProtoEnum(Name = @"LifeTime", Value = 101)]
        LifeTime = 101,
        [ProtoEnum(Name = @"MaxMuiltiHit", Value = 102)]
        MaxMuiltiHit = 102,
        [ProtoEnum(Name = @"MaxHeadShot", Value = 103)]
        MaxHeadShot = 103,
        [ProtoEnum(Name = @"MaxWin", Value = 104)]
        MaxWin = 104,
        [ProtoEnum(Name = @"IsWin", Value = 105)]
        IsWin = 105,
        [ProtoEnum(Name = @"WeaponExp", Value = 106)]
        WeaponExp = 106
    }

    [ProtoContract(Name = @"WeaponRequestCode")]
    public enum WeaponRequestCode
    {

        /// <summary>
        /// As 0, Weapon_Default is also default(WeaponRequestCode), the value of any field of this
        /// type that is never assigned.
        /// </summary>
        [ProtoEnum(Name = @"Weapon_Default", Value = 0)]
        Weapon_Default = 0,
        [ProtoEnum(Name = @"Weapon_Sell", Value = 1)]
        Weapon_Sell = 1,
        [ProtoEnum(Name = @"Weapon_Update", Value = 2)]
        Weapon_Update = 2,
        /// <summary>
        /// Weapon_Thawing (3) is the highest request code. A new code takes 4 or above.
        /// </summary>
        [ProtoEnum(Name = @"Weapon_Thawing", Value = 3)]
        Weapon_Thawing = 3
    }

}
