/*
 * Static lookups from integer indexes into the Data tables. GetStringIndex picks a table by style
 * name and returns null for any other style. The weapon helpers catch lookup exceptions:
 * GetWeaponSkin then returns null, and GetWeaponMagic falls back to entry 1.
 */
using System;
using UnityEngine;
public class PropIndexUtils
{
    public static string GetStringIndex(int i,string style){
        switch(style){
            case "HeroSkin":
                return Data.SkinDic[i];
            case "Magic":
                return Data.MagicPropertyIntDic[i];
            case "WeaponSkin":
                return Data.WeaponIndex[i];
            default:
                return null;
        }
    }
    public static string GetWeaponSkin(int index){
        try
        {
            return Data.WeaponIndex[index];
        }
        catch (Exception)
        {
            return null;
        }
    }
    public static string GetWeaponMagic(int index){
        try
        { 
            return Data.MagicPropertyIntDic[index];
        }
        catch (Exception)
        {
            return Data.MagicPropertyIntDic[1];
        }
    }

    public static Good GetGood(int GoodID){
        return Data.GoodDic[GoodID];
    }
}
