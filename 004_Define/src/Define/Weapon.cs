/*
 * Describes one weapon owned by a hero and derives its numbers from static tables: WeaponExpCost
 * gives the experience each level step costs and Stat2LevelLimit gives the level cap per star
 * count, and both must be filled before any level, experience or attack method runs. Level turns
 * Exp into a level, and GetValue turns a level plus Quality and Rank into a growth value. GetAtk
 * combines that value with the hero's base table row and the two feature bytes. Attack caches the
 * result until ResetWeapon or a level-up in AddExp clears it, and SortWeapon orders weapon keys
 * through IsFrontof.
 */
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
using Logic;
using Proto;

namespace Define
{
    [JsonObject(MemberSerialization.OptIn), ProtoBuf.ProtoContract]
    public class Weapon
    {
        /// <summary>
        /// Entry i is the experience needed to go from level i+1 to level i+2.
        /// </summary>
        public static List<int> WeaponExpCost;
        /// <summary>
        /// Maps a star count to the highest reachable level; the static GetLevel reads the entry
        /// for 3 stars.
        /// </summary>
        public static Dictionary<int, int> Stat2LevelLimit;
        /// <summary>
        /// Key is a protobuf member only; under opt-in JSON it is not written to JSON.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public long Key;
        [JsonProperty, ProtoBuf.ProtoMember(2)]
        public int Name = 1;
        [JsonProperty, ProtoBuf.ProtoMember(3)]
        public HeroType Hero;
        [JsonProperty, ProtoBuf.ProtoMember(4)]
        public int Star = 1;
        [JsonProperty, ProtoBuf.ProtoMember(5)]
        public int Rank = 1;
        [JsonProperty, ProtoBuf.ProtoMember(6)]
        public int Quality = 1;
        [JsonProperty, ProtoBuf.ProtoMember(7)]
        public List<int> MagicProperty;
        [JsonProperty, ProtoBuf.ProtoMember(8)]
        public int Exp;
        /// <summary>
        /// GetAtk reads the first two bytes, so a weapon needs at least two before Attack is read.
        /// </summary>
        [JsonProperty, ProtoBuf.ProtoMember(9)]
        public byte[] Featrues = new byte[0];
        /// <summary>
        /// -1 means not yet computed.
        /// </summary>
        int attack = -1;
        public Weapon(Proto.Weapon w)
        {
            Key = w.Key;
            Name = w.Name;
            Hero = (HeroType)(w.Hero);
            Quality = w.Quality;
            Rank = w.Rank;
            Exp = w.Exp;
            Star = w.Star;

            // A null list in the message leaves MagicProperty null; GetSortValue treats that as 0.
            if (w.MagicProperty != null)
            {
                MagicProperty = new List<int>();
                for (int i = 0; i < w.MagicProperty.Count; i++)
                {
                    MagicProperty.Add(w.MagicProperty[i]);
                }
            }
            // A null byte array keeps the empty default instead.
            if (w.Featrues != null)
            {
                Featrues = w.Featrues;
            }
        }
        public Weapon()
        {
        }
        /// <summary>
        /// The defaults below are overwritten at once by the message's values, and attack is set to
        /// -1 so that Attack recomputes.
        /// </summary>
        public Weapon(AllInfoProto.Weapon value) {
            Name = 1;
            Star = 1;
            Rank = 1;
            Quality = 1;
            Featrues = new byte[0];
            attack = -1;

            Exp = value.Exp;
            Star = value.Star;
            Hero = (HeroType)value.Hero;
            Key = value.Key;
            Quality = value.Quality;
            Rank = value.Rank;
            Name = value.Name;
            MagicProperty = value.MagicProperty;
            Featrues = value.Featrues;
        } 

        public static int NewAtk(HeroType type, int name = 0, int star = 1, int rank = 1, int quality = 1, int exp = 0, byte[] bytes = null)
        {
            // Builds a throwaway weapon so the cached Attack path computes the value; missing
            // bytes default to 50 and 50.
            Weapon w = new Weapon { Hero = type, Name = name, Star = star, Rank = rank, Quality = quality, Exp = exp, Featrues = bytes == null ? new byte[] { 50, 50 } : bytes };
            return w.Attack;
        }
        public float GetAtk(HeroType type, float value)
        {
            // The table row is looked up by the type argument and Name. The result is base B plus
            // feature 0 percent of BR, plus S and feature 1 percent of SR times value. Example: B
            // 10, BR 4, S 1, SR 0.5, features 50 and 50 and value 48 give 10 + 2 + 1.25 * 48 = 72.
            BaseValueData baseValue = Data.Weapons[type][Name].Value;
            return (baseValue.P_BaseAtk_B + Featrues[0] * baseValue.P_BaseAtk_BR / 100)
                + (baseValue.P_BaseAtk_S + baseValue.P_BaseAtk_SR * Featrues[1] / 100) * value;
        }

        /// <summary>
        /// 武器模型，"英雄/模型名"，模型名由显示表给出
        /// </summary>
        public string Model
        {
            // Hero prints as its enum name, and the display index from the weapon's table row
            // selects the model name.
            get { return Hero + "/" + Data.WeaponIndex[Data.Weapons[Hero][Name].Display]; }
        }

        public int Attack
        {
            get
            {
                // The cached value is reset only by ResetWeapon and by a level-up in AddExp.
                if (attack == -1)
                    LoadWeaponATKTable();
                return attack;
            }
        }

        public Proto.Weapon weapon
        {
            get
            {
                Proto.Weapon w = new Proto.Weapon();
                w.Key = Key;
                w.Name = Name;
                w.Hero = (int)Hero;
                w.Quality = Quality;
                w.Rank = Rank;
                w.Exp = Exp;
                w.Star = Star;
                if (MagicProperty != null)
                    for (int i = 0; i < MagicProperty.Count; i++)
                    {
                        w.MagicProperty.Add(MagicProperty[i]);
                    }
                if (Featrues != null)
                {
                    w.Featrues = Featrues;
                }
                return w;
            }
        }

        public void ResetWeapon(AllInfoProto.Weapon value)
        {
            Exp = value.Exp;
            Star = value.Star;
            Hero = (HeroType)value.Hero;
            Key = value.Key;
            Quality = value.Quality;
            Rank = value.Rank;
            Name = value.Name;
            MagicProperty = value.MagicProperty;
            Featrues = value.Featrues;
            attack = -1;
        }

        public void LoadWeaponATKTable()
        {
            // Level().x is the current level, already capped by Star.
            attack = (int)GetAtk(Hero, GetValue((int)Level().x));
        }
        /// <summary>
        /// Returns the attack the weapon would have at newLevel with its current Quality, Rank and
        /// features; the cache is not touched.
        /// </summary>
        public int loadattackadded(int newLevel)
        {
            return (int)GetAtk(Hero, GetValue(newLevel));
        }
        public static UnityEngine.Vector3 GetLevel(int exp)
        {
            // x starts at level 1, y at the full exp and z at the first step cost. Each step the
            // remaining exp covers raises x, subtracts the cost and loads the next cost into z, or
            // -1 past the table's end. Example with costs 100, 200, 300 and exp 350: (2, 250,
            // 200), then (3, 50, 300), then 50 < 300 stops.
            UnityEngine.Vector3 level = new UnityEngine.Vector3(1, exp, WeaponExpCost[0]);
            for (int i = 0; i < WeaponExpCost.Count; i++)
            {
                if (level.y >= WeaponExpCost[i])
                {
                    level.x++;
                    level.y -= WeaponExpCost[i];
                    if (i + 1 < WeaponExpCost.Count)
                        level.z = WeaponExpCost[i + 1];
                    else
                        level.z = -1;
                }
                else
                    break;
            }
            // At or above the 3-star cap, the result becomes the cap with y and z both -1.
            if (level.x >= Stat2LevelLimit[3])
            {
                level = new UnityEngine.Vector3(Stat2LevelLimit[3], -1, -1);
            }
            return level;
        }
        public static UnityEngine.Color32 GetStarColorFromQuality(int Quality)
        {
            switch (Quality)
            {
                case 1:// Generic
                    return new UnityEngine.Color32(255, 255, 255, 255);
                case 2:// Good
                    return new UnityEngine.Color32(0, 255, 0, 255);
                case 3:// Rare
                    return new UnityEngine.Color32(0, 125, 255, 255);
                case 4:// Epic
                    return new UnityEngine.Color32(223, 66, 223, 255);
                case 5:// Legend
                    return new UnityEngine.Color32(255, 120, 0, 255);
                case 6:// Primeval
                    return new UnityEngine.Color32(255, 0, 0, 255);
                // Color converts implicitly to Color32, giving white for any quality outside 1 to
                // 6.
                default:
                    return new UnityEngine.Color(1, 1, 1, 1);
            }
        }
        #region
        /// <summary>
        /// Returns x as the experience shown toward the next level and y as that level's cost. y
        /// first takes the cost of step level-1, clamped to the table, and x sums the costs of the
        /// first max(level-1, 1) steps. Below the cap, x becomes Exp minus that sum, or plain Exp
        /// at level 1: costs 100, 200, 300 with level 2 and Exp 150 give (50, 200). Once the
        /// shifted level reaches the star cap minus one, x and y both hold the summed total.
        /// </summary>
        public UnityEngine.Vector2 GetMaxExp(int level)
        {
            int real = level;
            UnityEngine.Vector2 value = UnityEngine.Vector2.zero;
            value.y = WeaponExpCost[UnityEngine.Mathf.Min(level - 1, WeaponExpCost.Count - 1)];
            level = UnityEngine.Mathf.Max(level - 1, 1);
            for (int i = 0; i < level && i < WeaponExpCost.Count; i++)
            {
                value.x += WeaponExpCost[i];
            }
            value.y = level >= Stat2LevelLimit[Star] - 1 ? value.x : value.y;
            value.x = level >= Stat2LevelLimit[Star] - 1 ? value.x : real == 1 ? Exp : (Exp - value.x);
            return value;
        }
        public int GetMaxLevelNeedExp()
        {
            // At the cap level the summed branch of GetMaxExp applies, so this is the total cost
            // of every step up to the cap.
            return (int)GetMaxExp(GetMaxLevel()).y;
        }

        public static int SellUpdateCoin(int exp)
        {
            // Integer division drops the remainder first: 99 exp gives 9 * 50 = 450.
            return (exp / 10) * 50;
        }

        public void AddExp(int exp)
        {
            var level = Level();
            // z - y is the experience still missing for the next level, so a gain that covers it
            // levels up and clears the cached attack. At the cap both are -1, so the difference is
            // 0 and every call takes this branch.
            if (exp >= (level.z - level.y))
            {
                Exp += exp;
                level = Level();
                var v = GetValue((int)level.x);
                attack = -1;
            }
            else
            {
                Exp += exp;
            }
        }

        public void AddStar(int Added)
        {
            var level = Level();
            var v = GetValue((int)level.x);
        }

        public UnityEngine.Vector3 Level()
        {
            return Level(Exp);
        }
        /// <summary>
        /// Uses the same walk as GetLevel but caps by this weapon's Star entry, so Star must be a
        /// key of Stat2LevelLimit.
        /// </summary>
        public UnityEngine.Vector3 Level(int exp)
        {
            UnityEngine.Vector3 level = new UnityEngine.Vector3(1, exp, WeaponExpCost[0]);
            for (int i = 0; i < WeaponExpCost.Count; i++)
            {
                if (level.y >= WeaponExpCost[i])
                {
                    level.x++;
                    level.y -= WeaponExpCost[i];
                    if (i + 1 < WeaponExpCost.Count)
                        level.z = WeaponExpCost[i + 1];
                    else
                        level.z = -1;
                }
                else
                    break;
            }
            if (level.x >= Stat2LevelLimit[Star])
            {
                level = new UnityEngine.Vector3(Stat2LevelLimit[Star], -1, -1);
            }
            return level;
        }

        public float GetValue(int level_)
        {
            float value = GetRawValue(level_);
            // Each rank above 1 adds 8. Example: Quality 1 and level 12 give 10 * 1 * 4 = 40, and
            // Rank 2 makes it 48.
            value = value + (Rank - 1) * 8;
            return value;
        }

        public float GetRawValue(int level_)
        {
            return 10 * QualityParam(Quality) * LevelParam(level_);
        }

        public float QualityParam(int q)
        {
            // Rises along half a cosine wave from 1 at Quality 1 to 1.5 at Quality 6, reading the
            // Quality field.
            return (float)((0.5 - Math.Cos(((Quality - 1) * Math.PI) / 5) / 2) * 0.5 + 1);
        }
        public float LevelParam(int Lv)
        {
            // Quadruples every 11 levels: level 1 gives 1 and level 12 gives 4.
            return (float)Math.Pow(4, (Lv - 1) / 11f);
        }

        public int SellCoin()
        {
            // Every full 200 sell exp adds 100 coins on top of a base of 100: 450 gives (2 + 1) *
            // 100 = 300.
            return (SellExp_() / 200 + 1) * 100;
        }

        public int SellExp_()
        {
            return (int)(100 + Math.Pow(GetSellValue((int)Level().x), 1.9f) + Exp * 0.7f);
        }

        public float GetSellValue(int level_)
        {
            // Grows with quality, star count and magic properties, and each rank above 1 adds 16.
            float value = 8 * QualityParam(Quality) * Star * GetMagicProperty() + (Rank - 1) * 16;
            return value;
        }

        public float GetMagicProperty()
        {
            // Each property adds 1 plus its last decimal digit to a base of 1, and the total is
            // then damped by the 0.6 power. Properties 23 and 41 give 1 + 4 + 2 = 7, about 3.21.
            // MagicProperty must not be null.
            float value = 1;
            for (int i = 0; i < MagicProperty.Count; i++)
            {
                value += 1 + MagicProperty[i] % 10;
            }
            return (float)Math.Pow(value, 0.6f);
        }

        public int GetMaxLevel()
        {
            return Stat2LevelLimit[Star];
        }

        public int GetMeltingExp()
        {
            int exp = 0;
            // Same quality term as QualityParam, computed in double.
            double QualityParam = (0.5 - Math.Cos((Quality - 1) * 3.1415926535897931 / 5) / 2.0) * 0.5 + 1.0;
            double LevelParam = Math.Pow(4f, (GetLevel(Exp).x - 1) / 11);
            int len = this.MagicProperty.Count, ll = 0;
            foreach (var kp in MagicProperty) {
                ll=ll+ kp % 10;
            }
            // 1 + ll + len equals the sum GetMagicProperty builds, since each property contributes
            // 1 plus its last digit.
            double Magic = Math.Pow(1 + ll+ len, 0.6);
            double MaxAtk = 10 * QualityParam * LevelParam + (Rank - 1) * 8;
            // Same formula as SellExp_, so melting yields the sell experience up to float
            // rounding.
            exp = (int)(100 + Math.Pow( 8*QualityParam * Star*Magic+(Rank - 1) * 16, 1.9) + Exp * 0.7);
             return exp;
        }
        public int SellExp()
        {
            // Uses the attack growth value from GetValue in place of the sell value, raised to a
            // 1.7 power.
            return (int)(100 + Math.Pow(GetValue((int)Level().x), 1.7f) + Exp * 0.7f);
        }
        #endregion
        #region
        /// <summary>
        /// Atk goes through Attack and so fills the cache; a null property list counts as 0 and an
        /// unknown type as -1.
        /// </summary>
        public float GetSortValue(SortType type)
        {
            switch (type)
            {
                case SortType.Star:
                    return Star;
                case SortType.Quality:
                    return Quality;
                case SortType.Rank:
                    return Rank;
                case SortType.Atk:
                    return Attack;
                case SortType.Exp:
                    return Exp;
                case SortType.Magic:
                    if (MagicProperty == null)
                        return 0;
                    return MagicProperty.Count;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Compares key by key, larger first, and decides at the first key that differs; if all
        /// keys tie, or order is empty, this weapon counts as in front.
        /// </summary>
        public bool IsFrontof(Weapon other, List<SortType> order)
        {
            if (order.Count > 0)
            {
                for (int i = 0; i < order.Count; i++)
                {
                    if (GetSortValue(order[i]) > other.GetSortValue(order[i]))
                    {
                        return true;
                    }
                    else if (GetSortValue(order[i]) < other.GetSortValue(order[i]))
                    {
                        return false;
                    }
                    else
                        continue;
                }
            }
            else
                return true;
            return true;
        }

        /// <summary>
        /// Binary insertion: each key is placed into the already sorted list between start and end
        /// by comparing with the element just before mid. Ties count as in front, so an equal
        /// weapon goes before earlier equal ones. An empty order returns an empty list rather than
        /// every key.
        /// </summary>
        public static List<long> SortWeapon(Dictionary<long, Weapon> dic, List<SortType> order)
        {
            List<long> sord = new List<long>();
            if (order.Count > 0)
            {
                int start = 0;
                int end = 0;
                foreach (var weapon in dic.Keys)
                {
                    start = 0;
                    // end is one past the count, so positions 0 to Count are all candidates.
                    // Example with one sorted key A: mid 1 compares with A, and in front gives end
                    // 1 and insertion at 0; otherwise start becomes 1 and insertion is at 1.
                    end = sord.Count + 1;
                    while (end - start > 1)
                    {
                        int mid = (end - start) / 2 + start;
                        bool isGreater = dic[weapon].IsFrontof(dic[sord[mid - 1]], order);
                        if (!isGreater)
                        {
                            start = mid;
                        }
                        else
                        {
                            end = mid;
                        }
                    }
                    sord.Insert(start, weapon);
                }
            }
            return sord;
        }

        public enum SortType
        {
            Star, Quality, Rank, Atk, Exp, Magic,
        }

        #endregion
    }

    public class BaseValueData
    {
        public float P_BaseAtk_B;
        public float P_BaseAtk_S;
        public float P_BaseAtk_BR;
        public float P_BaseAtk_SR;
        public BaseValueData(Data_BaseValue BaseValue)
        {
            // Truncates each value toward zero at three decimals, so 1.23456 becomes 1.234.
            float p = 1000;
            P_BaseAtk_B = (int)(BaseValue.P_BaseAtk_B * p) / p;
            P_BaseAtk_S = (int)(BaseValue.P_BaseAtk_S * p) / p;
            P_BaseAtk_BR = (int)(BaseValue.P_BaseAtk_BR * p) / p;
            P_BaseAtk_SR = (int)(BaseValue.P_BaseAtk_SR * p) / p;
        }
    }

    public class WeaponData
    {
        public int ID;
        public HeroType Type;
        public BaseValueData Value;
        public int Display;

        /// <summary>
        /// Pairs one weapon-mode row with its precomputed base values; Display feeds Model.
        /// </summary>
        public WeaponData(Data_WeaponMode wm, BaseValueData BaseValueData)
        {
            ID = wm.ID;
            Type = wm.Hero;
            Display = wm.Display;
            Value = BaseValueData;
        }
    }
}
