/*
 * Packs a weapon's stats into a fixed 26-byte block and derives its level, attack, sale value and
 * sort order from those bytes plus two static tables. Level() walks the per-level experience list
 * and caps the result by the per-star limit. Atk, SellExp and the Atk sort key all go through
 * Level(), so WeaponExpCost and Stat2LevelLimit must be filled before any of them is called.
 * SortWeapon orders dictionary keys with IsFrontof. Tester copies a marshalable struct to and from
 * a byte array through unmanaged memory.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Define
{
    /// <summary>
    /// 武器
    /// 26 Byte
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 26)]
    public struct SWeapon
    {
        /// <summary>
        /// The four Zip fields overlay bytes 0–1, 2–9, 10–17 and 18–25, so together they span the
        /// whole 26-byte layout as one ushort plus three ulongs; writing them overwrites the named
        /// fields below.
        /// </summary>
        [FieldOffset(0)] public ushort Zip0;
        [FieldOffset(2)] public ulong Zip1;
        [FieldOffset(10)] public ulong Zip2;
        [FieldOffset(18)] public ulong Zip3;
        /// <summary>
        /// 英雄
        /// </summary>
        [FieldOffset(0)] public byte Hero;
        /// <summary>
        /// 名字
        /// </summary>
        [FieldOffset(1)] public byte Name;
        /// <summary>
        /// 星
        /// </summary>
        [FieldOffset(2)] public byte Star;
        /// <summary>
        /// 品质
        /// </summary>
        [FieldOffset(3)] public byte Quality;
        /// <summary>
        /// 突破等级
        /// </summary>
        [FieldOffset(4)] public byte Rank;
        /// <summary>
        /// 当前经验
        /// </summary>
        [FieldOffset(5)] public Int32 Exp;
        [FieldOffset(9)] public Int64 Key;
        /// <summary>
        /// 基础攻击数
        /// </summary>
        [FieldOffset(17)] public BaseAtk BaseAtk;
        /// <summary>
        /// 魔屋属性
        /// </summary>
        [FieldOffset(19)] public MagicPropertys MagicProperty;
        /// <summary>
        /// 每级所需经验
        /// </summary>
        public static List<int> WeaponExpCost;
        /// <summary>
        /// 每星最高级限制
        /// </summary>
        public static Dictionary<int, int> Stat2LevelLimit;

        /// <summary>
        /// 英雄
        /// </summary>
        public HeroType Herotype { get { return (HeroType)this.Hero; } set { this.Hero = (byte)value; } }
        /// <summary>
        /// Attack comes from BaseAtk for the hero type, the Name byte as three digits (7 becomes
        /// "007") and GetValue at the current level, truncated to int.
        /// </summary>
        public int Atk { get { return (int)this.BaseAtk.GetAtk(this.Herotype, this.Name.ToString("D3"), GetValue((int)this.Level().x)); } }

        /// <summary>
        /// 返回等级和升级度
        /// </summary>
        public UnityEngine.Vector3 Level() { return Level(Exp); }

        /// <summary>
        /// 返回等级和升级度
        /// x:等级
        /// y:已使用升级经验
        /// z:升级所需经验
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public UnityEngine.Vector3 Level(int exp)
        {
            // Starts at level 1 with all of exp unspent and the first cost as the requirement; an
            // empty WeaponExpCost throws here.
            UnityEngine.Vector3 value = new UnityEngine.Vector3(1, exp, WeaponExpCost[0]);
            for (int i = 0; i < WeaponExpCost.Count; i++)
            {
                // Each cost the remaining exp covers raises the level and is deducted, and z
                // becomes the next cost, or -1 past the end. With costs [100, 200, 300] and exp
                // 250 the result is (2, 150, 200).
                if (value.y >= WeaponExpCost[i])
                {
                    value.x++;
                    value.y -= WeaponExpCost[i];
                    if (i + 1 < WeaponExpCost.Count)
                        value.z = WeaponExpCost[i + 1];
                    else
                        value.z = -1;
                }
                else
                    break;
            }
            // At or above the current Star's cap the result is (cap, -1, -1) and the leftover exp
            // is dropped; a Star missing from the dictionary throws KeyNotFoundException.
            if (value.x >= Stat2LevelLimit[this.Star])
                value = new UnityEngine.Vector3(Stat2LevelLimit[this.Star], -1, -1);
            return value;
        }
        /// <summary>
        /// 根据等级和武器原本的基础分数（BaseAtk）求出当前原本属性分数
        /// 
        /// 根据原本的属性分数和当前突破分数求出最终添加了突破属性的分数
        /// </summary>
        /// <param name="level_">等级</param>
        /// <returns></returns>
        public float GetValue(int level_)
        {
            // Rank 1 adds nothing, each further rank adds 8, and Rank 0 subtracts 8.
            var value = GetRawValue(level_) + (Rank - 1) * 8;
            return value;
        }
        /// <summary>
        /// 返回指定等级武器的原本属性分数
        /// </summary>
        /// <param name="level_"></param>
        /// <returns></returns>
        public float GetRawValue(int level_)
        {
            // QualityParam reads the Quality field: 1 gives 1.0, 5 about 1.45 and 6 gives 1.5.
            // LevelParam is 4^((Lv-1)/11), so level 1 gives 1. Quality 1 at level 12 gives 10 * 1
            // * 4 = 40.
            return 10 * QualityParam(Quality) * LevelParam(level_);
        }
        /// <summary>
        /// 返回指定品质的品质分数系数
        /// 当前可以使用白-绿-蓝-紫-金
        /// 范围是1-1.5
        /// </summary>
        public float QualityParam(int q) { return (float)(((0.5 - Math.Cos((Quality - 1) * Math.PI / 5) / 2) * 0.5 + 1)); }
        /// <summary>
        /// 返回对应等级的分数系数
        /// 范围是12级==4,23级==4*4,34级==4*4*4
        /// </summary>
        /// <param name="Lv"></param>
        /// <returns></returns>
        public float LevelParam(int Lv) { return (float)Math.Pow(4, (Lv - 1) / 11f); }

        /// <summary>
        /// 返回出售武器将要产生的经验
        /// </summary>
        /// <returns></returns>
        public int SellExp()
        {
            return (int)(100 + Math.Pow(GetValue((int)this.Level().x), 1.7f) + this.Exp * 0.7f);
        }
        /// <summary>
        /// Integer division makes coins rise in steps of 100 per full 200 of SellExp_: 450 gives
        /// 450 / 200 * 100 + 100 = 300.
        /// </summary>
        public int SellCoin()
        {
            return SellExp_() / 200 * 100 + 100;
        }
        public int SellExp_()
        {
            return (int)(100 + Math.Pow(GetSellValue((int)this.Level().x), 1.9f) + this.Exp * 0.7f);
        }

        public float GetSellValue(int level_)
        {
            // The result depends only on Quality, Star, the magic-property factor and Rank; each
            // rank above 1 adds 16.
            var value = 8 * QualityParam(Quality) * Star * GetMagicProperty() + (Rank - 1) * 16;
            return value;
        }

        public float GetMagicProperty()
        {
            // Starts at 1 and adds 1 + Level per property, then takes the 0.6 power: no properties
            // give 1, and one property of Level 2 gives 4^0.6 ≈ 2.30.
            float x = 1;
            for (int i = 0; i < MagicProperty.Count; i++)
            {
                x += 1 + MagicProperty[i].Level;
            }
            return (float)Math.Pow(x, 0.6f);
        }

        /// <summary>
        /// Binary insertion sort over the keys, keeping temp ordered so each element is in front of
        /// those after it, which means descending by the first differing sort key. An empty order
        /// yields an empty list.
        /// </summary>
        public static List<string> SortWeapon(Dictionary<string, SWeapon> dic, List<SortType> order)
        {
            List<string> temp = new List<string>();
            if (order.Count > 0)
            {
                int s = 0;
                int e = 0;
                foreach (var item in dic.Keys)
                {
                    s = 0;
                    // The window [s, e) covers insertion slots 0..temp.Count, and each step
                    // compares with temp[mid - 1]. Ties count as in front, so a tied key lands
                    // before earlier equal keys: with temp = [A] and B tied, mid = 1, e becomes 1
                    // and B goes to slot 0.
                    e = temp.Count + 1;
                    while (e - s > 1)
                    {
                        int mid = (e - s) / 2 + s;
                        var a = dic[item].IsFrontof(dic[temp[mid - 1]], order);
                        if (!a)
                            s = mid;
                        else
                            e = mid;
                    }
                    temp.Insert(s, item);
                }
            }
            return temp;
        }
        public float GetSortValue(SortType type)
        {
            switch (type)
            {
                case SortType.Star: return this.Star;
                case SortType.Quality: return this.Quality;
                case SortType.Rank: return this.Rank;
                case SortType.Atk: return Atk;
                case SortType.Exp: return Exp;
                case SortType.Magic: return MagicProperty.Count;
                default: return -1;
            }
        }
        public enum SortType
        {
            Star, Quality, Rank, Atk, Exp, Magic
        }
        /// <summary>
        /// The first key whose values differ decides, and the larger value goes in front; when all
        /// keys tie, or order is empty, the result is true.
        /// </summary>
        public bool IsFrontof(SWeapon other, List<SortType> order)
        {
            if (order.Count > 0)
            {
                for (int i = 0; i < order.Count; i++)
                {
                    if (this.GetSortValue(order[i]) > other.GetSortValue(order[i]))
                        return true;
                    else if (this.GetSortValue(order[i]) < other.GetSortValue(order[i]))
                        return false;
                }
            }
            return true;
        }
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 5)]
    public struct Tester
    {
        [FieldOffset(0)]
        public Int64 Zip;
        [FieldOffset(0)]
        public byte a;
        [FieldOffset(1)]
        public byte b;
        [FieldOffset(2)]
        public byte c;
        [FieldOffset(3)]
        public byte d;
        [FieldOffset(4)]
        public byte e;

        /// <summary>
        /// Marshals structObj into a new unmanaged buffer and copies size bytes out; size must be
        /// at least Marshal.SizeOf of the struct, e.g. 26 for SWeapon. The buffer is freed in
        /// finally whether or not marshaling fails.
        /// </summary>
        public static byte[] StructToBytes(object structObj, int size)
        {
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structObj, buffer, false);
                byte[] bytes = new byte[size];
                Marshal.Copy(buffer, bytes, 0, size);
                return bytes;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in StructToBytes ! " + ex.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        public static T ByteToStruct<T>(byte[] bytes)
        {
            // Reads exactly Marshal.SizeOf(T) bytes from the array's start: a shorter array yields
            // default(T), and trailing extra bytes are ignored.
            int size = Marshal.SizeOf(typeof(T));
            if (size > bytes.Length)
                return default(T);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, 0, buffer, size);
            Object s = Marshal.PtrToStructure(buffer, typeof(T));
            Marshal.FreeHGlobal(buffer);
            return (T)s;
        }
    }
}
