/*
 * Extension helpers for list merging, column width and truncation that count characters from
 * U+2500 up as two columns, bit access on ints, IP and big-endian byte conversions, parsing
 * strings into numbers, enums and Vec2, buff-trigger text, readable byte sizes, byte dumps, hero
 * attack, stack-frame labels and squaring. The class has no fields, so the helpers share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ProtoBuf;
using UnityEngine;

public static class Override {
    public static void AddRange_(this List<DataChange> list, List<DataChange> change) {
        // A null or empty change leaves list untouched.
        if (change != null && change.Count != 0)
        {
            list.AddRange(change);
        }
    }

    /// <summary>
    ///     获取字符宽度,适合等宽字体的换行
    /// </summary>
    /// <param name="str">传参物体</param>
    /// <returns>占2位的字符记2个长度</returns>
    public static int Tlength(this string str) {
        // E.g. "a中" has length 2 and width 3.
        var mix = 0;
        for (var i = 0; i < str.Length; i++)
            if (str[i] >= 0x2500)
                mix++;
        return str.Length + mix;
    }


    /// <summary>
    /// Keeps the leftmost len columns; if a two-column character would overshoot, it is dropped and
    /// empty appended instead, e.g. "ab中" with len 3 gives "ab" plus empty. A string within len
    /// comes back whole.
    /// </summary>
    public static string Cutto(this string str, int len, char empty) {
        var longs = 0;
        for (var i = 0; i < str.Length; i++)
        {
            if (str[i] >= 0x2500)
                longs += 2;
            else
                longs += 1;
            if (longs == len)
                return str.Substring(0, i + 1);

            if (longs > len)
                return str.Substring(0, i) + empty;
        }
        return str;
    }

    /// <summary>
    /// Mirror of the above keeping the rightmost len columns with empty prepended; "ab中" with len 3
    /// counts 中 (2) then b (3) and returns "b中".
    /// </summary>
    public static string Cutto(this string str, char empty, int len) {
        var longs = 0;
        for (var i = 0; i < str.Length; i++)
        {
            if (str[str.Length - 1 - i] >= 0x2500)
                longs += 2;
            else
                longs += 1;
            if (longs == len)
                return str.Substring(str.Length - 1 - i, i + 1);

            if (longs > len)
                return empty + str.Substring(str.Length - (i), i);
        }
        return str;
    }

    /// <summary>
    ///     根据下表设置Int(32bit)中某位的值
    /// </summary>
    public static int Set(this int Int, int index_R, bool tof) {
        // index_R counts from the least significant bit, e.g. 0.Set(3, true) is 8; outside 0..31
        // throws.
        if (index_R > -1 && index_R < 32)
        {
            if (tof) return (1 << index_R | Int);

            return ((~(1 << index_R)) & Int);
        }
        throw new Exception("Index error");
    }

    /// <summary>
    ///     获取Int(32bit)中某位的值
    /// </summary>
    public static bool Get(this int Int, int index_R) {
        if (index_R > -1 && index_R < 32)
            return (1 << index_R | Int) == Int;
        throw new Exception("Index error");
    }

    /// <summary>
    ///     int到ipaddress的转换
    /// </summary>
    public static IPAddress ToIPAddress(this int Int) {
        // The binary-string round trip reads the int's bits as unsigned; IPAddress(long) takes the
        // first octet from the low byte.
        return new IPAddress(Convert.ToUInt32(Convert.ToString(Int, 2), 2));
    }


    /// <summary>
    ///     IPAddress到int的转换
    /// </summary>
    public static int ToInt(this IPAddress ip) {
        // Inverse of ToIPAddress: the address's 32 bits become the int, with values above
        // int.MaxValue wrapping to negative.
        return Convert.ToInt32(Convert.ToString(ip.Address, 2), 2);
    }

    public static byte[] GetBytes(this int Int) {
        // Big-endian: 0x01020304 gives {1, 2, 3, 4}; GetInt rebuilds it from the first four bytes.
        return new[] { (byte)(Int >> 24 & 0xff), (byte)(Int >> 16 & 0xff), (byte)(Int >> 8 & 0xff), (byte)(Int & 0xff) };
    }

    public static int GetInt(this byte[] bytes) {
        return ((bytes[0] & 0xff) << 24) | ((bytes[1] & 0xff) << 16) | ((bytes[2] & 0xff) << 8) | (bytes[3] & 0xff);
    }

    public static byte[] GetBytes(this short Short) {
        // Two-byte big-endian form; GetShort is its inverse.
        return new[] { (byte)(Short >> 8 & 0xff), (byte)(Short & 0xff) };
    }

    public static short GetShort(this byte[] bytes) {
        return (short)(((bytes[0] & 0xff) << 8) | (bytes[1] & 0xff));
    }

    public static HeroType ToHero(this string Str) {
        return (HeroType)Enum.Parse(typeof(HeroType), Str);
    }

    public static int ToInt(this string Str) {
        return int.Parse(Str);
    }

    public static T ToEnum<T>(this string Str) {
        // Enum names are matched case-sensitively and unknown names throw.
        return (T)Enum.Parse(typeof(T), Str);
    }

    public static Logic.Vec2 GetV2(this string str) {
        // Parses "x,y"; one value fills both, e.g. "2" gives (2,2). An unparsable x leaves both 0,
        // while an unparsable y keeps x, so "2,a" gives (2,2).
        var strs = str.Split(new[] { ',' });
        var x = 0.0f;
        var y = 0.0f;
        try
        {
            x = float.Parse(strs[0]);
            y = x;
        }
        catch (Exception)
        {
        }
        if (strs.Length > 1)
        {
            try
            {
                y = float.Parse(strs[1]);
            }
            catch (Exception)
            {
            }
        }
        return new Logic.Vec2(x, y);
    }

    public static string ToStrings(this Define.Buff.BuffTriggle Triggle) {
        // After becomes an "After" prefix (otherwise "On") and ed a trailing " ed"; both are
        // removed before the remaining flags are named, so After, ed and a flag Name read "After
        // Name ed".
        var back = "{0}";
        if ((Triggle | Define.Buff.BuffTriggle.After) == Triggle)
        {
            back = "After " + back;
            Triggle ^= (Define.Buff.BuffTriggle.After);
        }else {
            back = "On " + back;
        }
        if ((Triggle | Define.Buff.BuffTriggle.ed) == Triggle)
        {
            back = back + " ed";
            Triggle ^= (Define.Buff.BuffTriggle.ed);
        }
        return string.Format(back, Triggle.ToString());
    }

    public static string Size(this long Long) {
        // Finds the first power of 1024 above the value and divides by the one below, e.g. 1536
        // gives "1.50k" and 500 gives "500B"; values of 1024^6 and up fall back to plain bytes.
        var units = "BkMGTP";
        var Target = (long)1;
        for (var i = 0; i < 6; i++)
        {
            Target *= 1024;
            if (Long < Target) {
                var target = Long / (Target / 1024d);
                return target.ToString(i == 0 ? "0" : "0.00") + units[i];
            }
        }
        return Long.ToString() + "B";
    }


    public static string Expande(this byte[] bytes, int Base = 16) {
        // Each byte is written in Base, unpadded and followed by a space: {10, 255} gives "a ff ".
        // Convert accepts only base 2, 8, 10 or 16.
        var back = string.Empty;
        if (bytes == null)
            back = "Null";
        else
            for (var i = 0; i < bytes.Length; i++)
                back += Convert.ToString(bytes[i], Base) + " ";
        return back;
    }

    public static int GetATK(this Proto.Hero hero) {
        return Define.Weapon.NewAtk((HeroType)hero.Type, hero.Weapon.Name, hero.Weapon.Star, hero.Weapon.Rank, hero.Weapon.Quality, hero.Weapon.Exp, hero.Weapon.Featrues);
}

    public static string ToShortString(this System.Diagnostics.StackFrame sf) {
        // Joins method name, file name after the last backslash and line number, e.g. "Run
        // Main.cs:12".
        return sf.GetMethod().Name + " " + sf.GetFileName().Split(new char[] { '\\' }).Last() + ":" + sf.GetFileLineNumber();
    }

    public static float Pow(this float flt) {
       // Squares the value; it takes no exponent.
       return flt * flt;
    }
}
