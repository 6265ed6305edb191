/*
 * Provides static helpers for the client: extension methods that turn numbers into title keys and
 * Roman numeral glyphs, and one that merges server bullet data into a local bullet. It also maps
 * item quality levels 1 to 6 to display colors, with separate tables for weapon names and the
 * shop.
 */
using UnityEngine;
using Define;
using Proto;

public static class OverrideClient
{
    public static string ToTitle(this int Int)
    {
        // For example, 7 becomes "Title_7".
        return "Title_" + Int;
    }

    /// <summary>
    /// Only 1 to 5 map to a numeral; 0, negative numbers and anything above 5 return an empty
    /// string. Each numeral is a single Unicode Roman-numeral character, not a string of letters.
    /// </summary>
    public static string ToRoma(this int Int)
    {
        string str = string.Empty;
        switch (Int)
        {
            case 1:
                str = "Ⅰ";
                break;

            case 2:
                str = "Ⅱ";
                break;

            case 3:
                str = "Ⅲ";
                break;

            case 4:
                str = "Ⅳ";
                break;

            case 5:
                str = "Ⅴ";
                break;
        }

        return str;
    }

    /// <summary>
    /// Matches the exact text only, so "03" or " 3" returns an empty string.
    /// </summary>
    public static string ToRoma(this string Str)
    {
        string str = string.Empty;
        switch (Str)
        {
            case "1":
                str = "Ⅰ";
                break;

            case "2":
                str = "Ⅱ";
                break;

            case "3":
                str = "Ⅲ";
                break;

            case "4":
                str = "Ⅳ";
                break;

            case "5":
                str = "Ⅴ";
                break;
        }

        return str;
    }

    /// <summary>
    /// 通过服务器的子弹数据更新此子弹数据
    /// </summary>
    /// <param name="sb">This.</param>
    /// <param name="info">Info.</param>
    public static void Absorb(this Proto.SimpleBulletInfo sb, Proto.SimpleBulletInfo info)
    {
        // SourceLeft and Skilled are copied every time. The other fields are replaced only when
        // the incoming value is not null, so a partial update keeps the local values.
        sb.SourceLeft = info.SourceLeft;
        sb.Skilled = info.Skilled;

        if (info.Level != null)
            sb.Level = info.Level;
        if (info.Start != null)
            sb.Start = info.Start;
        if (info.FirePos != null)
            sb.FirePos = info.FirePos;
        if (info.Velocity != null)
            sb.Velocity = info.Velocity;
        if (info.TimeLine != null)
            sb.TimeLine = info.TimeLine;
    }

    public static Color32 WeaponNameColor32(int quality)
    {//白绿蓝紫橙红
        // Any quality outside 1 to 6 leaves this fully transparent black.
        Color32 color32 = new Color32(0, 0, 0, 0);
        switch (quality)
        {
            case 1:
                color32 = new Color32(255, 255, 255, 255);
                break;

            case 2:
                color32 = new Color32(35, 160, 0, 255);
                break;

            case 3:
                color32 = new Color32(0, 132, 255, 255);
                break;

            case 4:
                color32 = new Color32(198, 0, 255, 255);
                break;

            case 5:
                color32 = new Color32(255, 129, 17, 255);
                break;

            case 6:
                color32 = new Color32(231, 65, 26, 255);
                break;
        }

        return color32;
    }

    public static Color WeaponNameColor(int quality)
    {//白绿蓝紫橙红
        Color32 color32 = WeaponNameColor32(quality);

        // Each channel is divided by 255; for example, green 160 becomes about 0.627.
        Color color = new Color(color32.r / 255f, color32.g / 255f, color32.b / 255f, color32.a / 255f);
        return color;
    }

    /// <summary>
    /// Uses the same 1 to 6 scale and transparent fallback as WeaponNameColor32, but with different
    /// green and orange shades.
    /// </summary>
    public static Color32 ShopColor(int quality)
    {
        Color32 color32 = new Color32(0, 0, 0, 0);
        switch (quality)
        {
            case 1:
                color32 = new Color32(255, 255, 255, 255);
                break;

            case 2:
                color32 = new Color32(71, 143, 7, 255);
                break;

            case 3:
                color32 = new Color32(0, 132, 255, 255);
                break;

            case 4:
                color32 = new Color32(198, 0, 255, 255);
                break;

            case 5:
                color32 = new Color32(223, 97, 11, 255);
                break;

            case 6:
                color32 = new Color32(231, 65, 26, 255);
                break;
        }

        return color32;
    }


}
