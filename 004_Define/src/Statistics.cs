/*
 * Keeps per-hero statistics in a three-level table that maps hero to kind to type to float, where
 * kind Add holds running totals, Max the highest value given and Min the lowest. Add, SetMax,
 * SetMin, GetValue and GetRef create any missing level on the way, so even a read inserts an
 * entry. Values enter and leave as integers scaled by 100: the constructor divides stored ints by
 * 100, while GetProtoDic and ZipData multiply by 100 and truncate. Summary, AddSum and All5headhit
 * fold the other heroes' totals into the SHeroType.Summary entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using AllInfoProto;

public class Statistics
{
    /// <summary>
    /// protobuf-net contract classes with the same three levels of nesting, holding int counts.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class HeroDic
    {
        [ProtoBuf.ProtoMember(1)] public Dictionary<SHeroType, KindDic> Dic = new Dictionary<SHeroType, KindDic>();
    }
    [ProtoBuf.ProtoContract]
    public class KindDic
    {
        [ProtoBuf.ProtoMember(1)] public Dictionary<Kind, TypeDic> Dic = new Dictionary<Kind, TypeDic>();
    }
    [ProtoBuf.ProtoContract]
    public class TypeDic
    {
        [ProtoBuf.ProtoMember(1)] public Dictionary<Type, int> Dic = new Dictionary<Type, int>();
    }

    /// <summary>
    /// These three values fit in the two bits that ZipData gives the kind.
    /// </summary>
    public enum Kind : int
    {
        Add = 0,
        Max = 1,
        Min = 2
    }
    public enum Type : int
    {
        none = 0,
        Total = 1,
        Win = 2,
        Lost = 3,
        NoInjuredWin = 4,
        Rank10Win = 5,
        NoFireWin = 6,
        NoMoveWin = 7,
        Coin = 8,
        Time = 9,
        Kill = 10,
        Dead = 11,
        Distance = 12,
        AimmingTime = 13,

        Fire = 14,
        Hit = 15,
        Damage = 16,
        OverDamage = 17,
        Injured = 18,
        Healed = 19,

        Skill = 20,
        SkillKill = 21,
        LimitKill = 22,

        DestroyBullet = 23,
        Dodge = 24,

        HeadShot = 25,
        HeadShot_2 = 26,
        HeadShot_3 = 27,


        MultiHit = 28,
        MultiHitCount = 29,
        MultiHit_3 = 30,
        MultiHit_4 = 31,
        MultiHit_5 = 32,

        MoveHitBody = 33,
        MoveHitHead = 34,
        Taunt = 35,
        HitHat = 36,

        Taunted =  37,
        HatFall = 38,

        TripleKill = 39,
        All5HitHead = 40,
        MoveKill = 41,
        KillBeforeFire = 42,
        HeroCollect = 43,
        SkinCollect = 44,
        FriendNum = 45,
        CostCoin = 46,
        BoxOpen = 47,
        HeroBoxOpen = 48,
        CostRuby = 49,
        TowerCollect = 50,
        DifferentSkin = 51,
        MatchFriend = 52,
        NewPlayerStep = 53,
        MaxLevelWeapon = 54,
        AngryWeapon = 55,
        Ruby = 56,
        HeroUnLockCount = 57,

        LifeTime = 1001,
        MaxMuiltiHit = 1002,
        MaxHeadShot = 1003,
        MaxWin = 1004,
        IsWin = 1005,
        WeaponExp = 1006,
        MaxDmg = 1007,
        MaxTotalDmg = 1008,
        MaxHealed = 1009,
        MaxTotalHealed = 1010,
        MaxRank = 1011,
        MaxFame = 1012,
        MaxQuality = 1013,
        OnLineTime = 1014,
    }






    /// <summary>
    /// [JsonProperty] makes Json.NET read and write this private field, so the nested table is the
    /// serialized form of the class.
    /// </summary>
    [JsonProperty]
    private Dictionary<SHeroType, Dictionary<Kind, Dictionary<Type, float>>> Statistic = new Dictionary<SHeroType, Dictionary<Kind, Dictionary<Type, float>>>();

    public Statistics() { }
    /// <summary>
    /// Builds the table from proto index entries, dividing each stored int by 100, so 250 becomes
    /// 2.5. A hero, kind or type repeated in the input makes Dictionary.Add throw.
    /// </summary>
    public Statistics(List<AllInfoProto.Statistics.IndexEntry> index)
    {
        Statistic = new Dictionary<SHeroType, Dictionary<Kind, Dictionary<Type, float>>>();
        foreach(AllInfoProto.Statistics.IndexEntry heroes in index)//英雄
        {
            Statistic.Add((SHeroType)heroes.key, new Dictionary<Kind, Dictionary<Type, float>>());
            foreach(AllInfoProto.Statistic.IndexEntry kinds in heroes.value.index)//参数
            {
                Statistic[(SHeroType)heroes.key].Add((Kind)kinds.key, new Dictionary<Type, float>());
                foreach(Statistic_2.Index2Entry types in kinds.value.index_2)//类型
                {
                    Statistic[(SHeroType)heroes.key][(Kind)kinds.key].Add((Type)types.key, (float)((types.value)/100f));
                }
            }
        }
    }
    /// <summary>
    /// The reverse of the constructor: each float is multiplied by 100 and cast to int, which
    /// truncates toward zero, so 2.567 becomes 256 and -1.239 becomes -123.
    /// </summary>
    public Proto.HeroDic GetProtoDic()
    {
        Proto.HeroDic hd = new Proto.HeroDic();
        foreach (SHeroType heroes in Statistic.Keys)//英雄
        {
            hd.Dic.Add(new Proto.HeroDic.DicEntry() { key = (int)heroes, value = new Proto.KindDic() });
            // The entry added on the previous line is fetched with Last() so that its nested table
            // can be filled.
            Proto.KindDic tdick = hd.Dic.Last().value;
            foreach(Statistics.Kind kinds in Statistic[heroes].Keys)//参数
            {
                tdick.Dic.Add(new Proto.KindDic.DicEntry() { key = (int)kinds, value = new Proto.TypeDic() });
                Proto.TypeDic ttdic = tdick.Dic.Last().value;
                foreach(Type types in Statistic[heroes][kinds].Keys)//类型
                {
                    ttdic.Dic.Add(new Proto.TypeDic.DicEntry() { key = (int)types, value = (int)(Statistic[heroes][kinds][types]*100) });
                }
            }
        }


        return hd;
    }


    /// <summary>
    /// Lists every hero in the table except the Summary aggregate.
    /// </summary>
    public List<SHeroType> GetHeros()
    {
        List<SHeroType> heros = new List<SHeroType>();
        foreach (SHeroType heroes in Statistic.Keys)//英雄
        {
            if (heroes != SHeroType.Summary)
            {
                heros.Add(heroes);
            }
            
        }
        return heros;
    }
    /// <summary>
    /// Adds to the running total under Kind.Add, creating missing levels with a start of 0. The add
    /// parameter defaults to 1, so a plain call counts one event.
    /// </summary>
    public void Add(SHeroType hero, Type type, float add = 1)
    {
        if (!Statistic.ContainsKey(hero))
        {
            Statistic.Add(hero, new Dictionary<Kind, Dictionary<Type, float>>() { });
        }
        if (!Statistic[hero].ContainsKey(Statistics.Kind.Add))
        {
            Statistic[hero].Add(Statistics.Kind.Add, new Dictionary<Type, float>() { });
        }
        if (!Statistic[hero][Statistics.Kind.Add].ContainsKey(type))
        {
            Statistic[hero][Statistics.Kind.Add].Add(type, 0f);
        }

        Statistic[hero][Statistics.Kind.Add][type] += add;
    }
    /// <summary>
    /// New entries start at 0 and only larger values replace them, so a maximum below 0 is never
    /// recorded: SetMax(h, t, -3) on a new entry leaves 0.
    /// </summary>
    public void SetMax(SHeroType hero, Type type, float max)
    {
        if (!Statistic.ContainsKey(hero))
        {
            Statistic.Add(hero, new Dictionary<Kind, Dictionary<Type, float>>() { });
        }
        if (!Statistic[hero].ContainsKey(Kind.Max))
        {
            Statistic[hero].Add(Kind.Max, new Dictionary<Type, float>() { });
        }
        if (!Statistic[hero][Kind.Max].ContainsKey(type))
        {
            Statistic[hero][Kind.Max].Add(type, 0f);
        }
        if (max > Statistic[hero][Kind.Max][type])
        {
            Statistic[hero][Kind.Max][type] = max;
        }
    }
    public void SetMin(SHeroType hero, Type type, float min)
    {
        if (!Statistic.ContainsKey(hero))
        {
            Statistic.Add(hero, new Dictionary<Kind, Dictionary<Type, float>>() { });
        }
        if (!Statistic[hero].ContainsKey(Kind.Min))
        {
            Statistic[hero].Add(Kind.Min, new Dictionary<Type, float>() { });
        }
        if (!Statistic[hero][Kind.Min].ContainsKey(type))
        {
            // A new Min entry starts at the first value given.
            Statistic[hero][Kind.Min].Add(type, min);
        }
        // For example, SetMin with 5 and then 3 gives 3, and a later 7 leaves it at 3.
        if (min < Statistic[hero][Kind.Min][type])
        {
            Statistic[hero][Kind.Min][type] = min;
        }
    }
    /// <summary>
    /// Reading inserts any missing hero, kind and type entries, the type at 0, so the table grows
    /// from reads too, and later JSON or proto output includes those zeros.
    /// </summary>
    public float GetValue(SHeroType hero, Kind kind, Type type)
    {
        if (!Statistic.ContainsKey(hero))
        {
            Statistic.Add(hero, new Dictionary<Kind, Dictionary<Type, float>>() { });
        }
        if (!Statistic[hero].ContainsKey(kind))
        {
            Statistic[hero].Add(kind, new Dictionary<Type, float>() { });
        }
        if (!Statistic[hero][kind].ContainsKey(type))
        {
            Statistic[hero][kind].Add(type, 0f);
        }
        return Statistic[hero][kind][type];
    }
    /// <summary>
    /// Returns the live inner dictionary, not a copy, so changes made through it go straight into
    /// the table.
    /// </summary>
    public Dictionary<Type, float> GetRef(SHeroType hero, Kind kind)
    {
        if (!Statistic.ContainsKey(hero))
        {
            Statistic.Add(hero, new Dictionary<Kind, Dictionary<Type, float>>() { });
        }
        if (!Statistic[hero].ContainsKey(kind))
        {
            Statistic[hero].Add(kind, new Dictionary<Type, float>() { });
        }
        return Statistic[hero][kind];
    }


    public void AddHit(SHeroType hero, bool move)
    {
        Add(hero, Type.Hit);
        if (move)
        {
            Add(hero, Type.MoveHitBody);
        }
    }
    /// <summary>
    /// A headshot is also counted as a hit.
    /// </summary>
    public void AddHeadShot(SHeroType hero, bool move)
    {
        Add(hero, Type.Hit);
        Add(hero, Type.HeadShot);
        if (move)
        {
            Add(hero, Type.MoveHitHead);
        }
    }
    /// <summary>
    /// Flattens the table into one int key per value, with the value scaled by 100 and truncated as
    /// in GetProtoDic; Dictionary.Add throws if two entries pack to the same key.
    /// </summary>
    public Dictionary<int, int> ZipData()
    {
        Dictionary<int, int> zip = new Dictionary<int, int>();
        foreach (SHeroType hero in Statistic.Keys)
        {
            foreach (Kind kind in Statistic[hero].Keys)
            {
                foreach (Type type in Statistic[hero][kind].Keys)
                {
                    // The key packs hero, kind and type. Kind takes two bits and type sixteen, so
                    // the 1001+ types keep clear of the kind. For example hero 1, kind 1, type 5
                    // gives ((4|1)<<16)|5 = 327685.
                    zip.Add((((int)hero << 2 | (int)kind) << 16 | (int)type), (int)(Statistic[hero][kind][type]*100));
                }
            }
        }
        return zip;
    }

    /// <summary>
    /// Adds one All5HitHead to Summary when every other hero has a HeadShot total of at least 5;
    /// GetValue inserts a 0 for heroes without one. With no hero besides Summary the check passes
    /// and the count is still added, and each call adds it again.
    /// </summary>
    public void All5headhit()
    {
        bool bb = true;
        foreach(SHeroType a in Statistic.Keys)
        {
            if (a != SHeroType.Summary)
            {
                bb &= GetValue(a, Kind.Add, Type.HeadShot) >= 5;
            }
        }
        if (bb)
        {
            Add(SHeroType.Summary, Type.All5HitHead);
        }
    }
    /// <summary>
    /// Adds each non-Summary hero's total for this type to Summary, so the Summary total grows by
    /// their sum on every call.
    /// </summary>
    void AddSum(Type type)
    {
        foreach (SHeroType a in Statistic.Keys)
        {
            if (a != SHeroType.Summary)
            {
                Add(SHeroType.Summary, type, GetValue(a, Kind.Add, type));
            }
        }
    }
    /// <summary>
    /// Each call adds the current sums again, so the Summary totals equal the heroes' totals only
    /// after a single call on a Summary that started at 0.
    /// </summary>
    public void Summary()
    {
        AddSum(Type.Damage);
        AddSum(Type.DestroyBullet);
        AddSum(Type.DifferentSkin);
        AddSum(Type.Fire);
        AddSum(Type.Injured);
        AddSum(Type.OverDamage);
        AddSum(Type.Skill);
        AddSum(Type.Healed);
        AddSum(Type.KillBeforeFire);
    }


    /// <summary>
    /// The fields share storage: Index and Type start at byte 0, Kind at byte 2 and Hero at byte 3.
    /// Each later write in the constructor therefore overwrites part of the earlier ones, and Index
    /// reads those bytes as one int.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct StatisticIndex
    {
        [FieldOffset(0)]
        public int Index;
        [FieldOffset(0)]
        public Type Type;
        [FieldOffset(2)]
        public Kind Kind;
        [FieldOffset(3)]
        public SHeroType Hero;
        public StatisticIndex(SHeroType hero, Kind kind, Type type)
        {
            // Assigned first so that all its bytes are zeroed before the overlapping fields are
            // written; a struct constructor must also assign every field.
            Index = 0;
            Type = type;
            Kind = kind;
            Hero = hero;
        }
    }
}
