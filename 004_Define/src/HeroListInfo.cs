/*
 * Keeps the hero team in a lazily created singleton. heroInfoDict maps a slot index to the hero in
 * that slot, selectHeroInfoDict maps each hero name to its info, and recordCurrentHero holds
 * copies of the slots as a checkpoint. InitHeroInfo(dictionary, all) fills all three; OnComplete
 * saves the slots to the checkpoint, OnBack restores them and OnFail resets to a default team.
 * currentIndex picks the slot that the skin, weapon, tower and swap methods act on, and
 * newPropDict records new props per PropType.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Define;

public class HeroListInfo
{
    public enum HeroInfoData { SKIN, WEAPON, WEAPONSKIN, TOWER }
    static readonly object obj = new object();

    private static HeroListInfo instance;
    public delegate void onWriteNewHeroInfo();

    private HeroListInfo()
    {
        graduate = new Graduate();
        pveModelInfo = new PveModelInfo();
        // currentFightMode is set before SetCurrentIndexBasedOnTheGameMode because that method
        // reads it; Group gives slot 0.
        currentFightMode = FightMode.Group;
        SetCurrentIndexBasedOnTheGameMode();
        newPropDict = new Dictionary<PropType, List<string>>();
        InitHeroInfo();
        isfinish = false;
    }

    public int currentIndex { get; private set; }
    private bool isfinish;

    public FightMode currentFightMode;
    public FightMode standAloneFightMode;


    public bool IsFinish { get { return isfinish; } }

    public Dictionary<int, Define.HeroInfo> HeroInfoDict { get { return heroInfoDict; } }
    public HeroInfoList SelectHeroInfoList { get; private set; }
    public event onWriteNewHeroInfo OnWriteNewHeroInfo;
    private Dictionary<PropType, List<string>> newPropDict;
    private Dictionary<int, Define.HeroInfo> heroInfoDict;
    public Dictionary<string, Define.HeroInfo> selectHeroInfoDict;
    public Dictionary<int, Define.HeroInfo> recordCurrentHero;
    /// <summary>
    /// 备份初始英雄数据
    /// </summary>
    private Define.HeroInfo[] recordHeroInfo;
    public Graduate graduate;
    public PveModelInfo pveModelInfo;

    /// <summary>
    /// 单例模式
    /// </summary>
    public static HeroListInfo Instance
    {
        get
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new HeroListInfo();
                    }
                }
            }
            return instance;
        }
    }

    #region 英雄信息

    public void InitHeroInfo()
    {
        heroInfoDict = new Dictionary<int, HeroInfo>();
        recordCurrentHero = new Dictionary<int, HeroInfo>();
        selectHeroInfoDict = new Dictionary<string, HeroInfo>();
    }

    public void InitHeroInfo(Dictionary<int, HeroInfo> dictionary, Dictionary<int, HeroInfo> all)
    {
        heroInfoDict = new Dictionary<int, HeroInfo>();
        recordCurrentHero = new Dictionary<int, HeroInfo>();
        selectHeroInfoDict = new Dictionary<string, HeroInfo>();
        // Each hero in all that is also a value in dictionary is matched to its slot key. The
        // shared object goes into heroInfoDict, and a field copy goes into recordCurrentHero.
        // Every hero, whether slotted or not, is added to selectHeroInfoDict by name, and a
        // duplicate name makes Add throw.
        foreach (KeyValuePair<int, HeroInfo> var in all)
        {
            HeroInfo info = var.Value;
            if (dictionary.ContainsValue(var.Value))
            {
                foreach (KeyValuePair<int, HeroInfo> var2 in dictionary)
                {
                    if (var2.Value == var.Value)
                    {
                        heroInfoDict.Add(var2.Key, info);

                        // A separate copy, so later edits to a slotted hero leave the checkpoint
                        // unchanged; the slot entries themselves share objects with
                        // selectHeroInfoDict.
                        Define.HeroInfo temp = new Define.HeroInfo() { hero = var.Value.hero, skin = var.Value.skin, weapon = var.Value.weapon, weaponSkin = var.Value.weaponSkin, tower = var.Value.tower, args = var.Value.args };
                        recordCurrentHero.Add(var2.Key, temp);
                        break;
                    }
                }
            }
            selectHeroInfoDict.Add(info.hero, info);
        }
    }
    public void AddNewProp(PropType type, string propNum)
    {
        // The lists allow duplicates, and DeleteNewProp removes one occurrence at a time.
        if (!newPropDict.ContainsKey(type))
        {
            newPropDict.Add(type, new List<string>());
        }
        newPropDict[type].Add(propNum);
    }
    public void DeleteNewProp(PropType type, string propNum)
    {
        if (!newPropDict.ContainsKey(type))
        {
            Debug.LogError(type + " 该类型不存在");
            return;
        }
        if (!newPropDict[type].Contains(propNum))
        {
            Debug.LogError(type + " 该类型的 " + propNum + " 物品不存在");
            return;
        }
        newPropDict[type].Remove(propNum);
    }

    public bool IsContainsProp(PropType type, string propNum)
    {
        if (!newPropDict.ContainsKey(type))
        {
            return false;
        }
        return newPropDict[type].Contains(propNum);
    }
    /// <summary>
    /// 根据游戏模式确定英雄位置
    /// </summary>
    private void SetCurrentIndexBasedOnTheGameMode()
    {
        // Modes other than Challenge and Group leave currentIndex as it was.
        switch (currentFightMode)
        {
            case FightMode.Challenge:
                currentIndex = 3;
                break;
            case FightMode.Group:
                currentIndex = 0;
                break;
        }
    }

    public void OnComplete()
    {
        // Overwrites the checkpoint with the current slots; every slot key must already exist in
        // recordCurrentHero, or the indexer throws.
        foreach (KeyValuePair<int, HeroInfo> var in heroInfoDict)
        {
            recordCurrentHero[var.Key].hero = var.Value.hero;
            recordCurrentHero[var.Key].skin = var.Value.skin;
            recordCurrentHero[var.Key].weapon = var.Value.weapon;
            recordCurrentHero[var.Key].weaponSkin = var.Value.weaponSkin;
            recordCurrentHero[var.Key].tower = var.Value.tower;
            recordCurrentHero[var.Key].args = var.Value.args;
        }
    }

    public void OnBack()
    {
        foreach (KeyValuePair<int, HeroInfo> var in recordCurrentHero)
        {
            // Takes the shared selectHeroInfoDict object for the saved hero, then restores skin,
            // tower and args from the checkpoint; weapon and weaponSkin stay as that object holds
            // them.
            heroInfoDict[var.Key] = GetSelectHeroInfo(var.Value.hero);
            heroInfoDict[var.Key].skin = var.Value.skin;
            heroInfoDict[var.Key].tower = var.Value.tower;
            heroInfoDict[var.Key].args = var.Value.args;
        }
    }

    public void OnFail()
    {
        // Resets every known hero, not just the slotted ones, then puts Sniper, Revolver and
        // Bazooka in slots 0 to 2; each of those names must be in selectHeroInfoDict.
        foreach (var item in selectHeroInfoDict.Values)
        {
            item.skin = "Default";
            item.tower = "1";
        }
        heroInfoDict[0] = selectHeroInfoDict[HeroType.Sniper.ToString()];
        heroInfoDict[1] = selectHeroInfoDict[HeroType.Revolver.ToString()];
        heroInfoDict[2] = selectHeroInfoDict[HeroType.Bazooka.ToString()];
    }

    /// <summary>
    /// 切换英雄
    /// </summary>
    public void ReplaceHero(int index)
    {
        // There is no range check here; GetCurrentHeroInfo logs and returns null for a missing
        // slot.
        currentIndex = index;
    }

    /// <summary>
    /// 获得当前英雄信息  
    /// </summary>
    /// <returns></returns>
    public Define.HeroInfo GetCurrentHeroInfo()
    {
        if (!heroInfoDict.ContainsKey(currentIndex))
        {
            Debug.LogError("当前选择英雄不存在-----" + currentIndex);
            return null;
        }
        return heroInfoDict[currentIndex];
    }

    /// <summary>
    /// 通过英雄职业获 未上阵英雄
    /// </summary>
    /// <param name="hero"></param>
    /// <returns></returns>
    public Define.HeroInfo GetSelectHeroInfo(string hero)
    {
        // Gives the requested hero the current slot's tower before returning it; if there is no
        // current hero, the null result throws here.
        selectHeroInfoDict[hero].tower = GetCurrentHeroInfo().tower;
        return selectHeroInfoDict[hero];
    }

    /// <summary>
    /// 未上阵英雄
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public Define.HeroInfo GetSelectHeroInfo(int index)
    {
        // Assumes the slot keys run from 0 to Count-1.
        if (index < 0 || index >= HeroInfoDict.Count)
        {
            Debug.LogError(index + "   超出英雄字典长度");
            return null;
        }
        return GetSelectHeroInfo(HeroInfoDict[index].hero);
    }
    /// <summary>
    /// 设置上场英雄的
    /// </summary>
    /// <param name="hero"></param>
    /// <returns></returns>
    public Define.HeroInfo SetCurrentHero(string hero)
    {
        Define.HeroInfo temp = null;
        // Searches the three slots other than the current one; if the hero is found, the two slots
        // swap. E.g. currentIndex 0 with Sniper, Revolver, Bazooka and hero "Bazooka" gives
        // Bazooka, Revolver, Sniper.
        for (int i = 0; i < 3; i++)
        {
            if (currentIndex == i)
            {
                continue;
            }
            if (heroInfoDict[i].hero == hero)
            {
                temp = heroInfoDict[i];
                heroInfoDict[i] = heroInfoDict[currentIndex];
                heroInfoDict[currentIndex] = temp;
                return temp;
            }
        }

        // Otherwise the current slot takes the hero's shared object from selectHeroInfoDict, which
        // carries the current tower.
        temp = GetSelectHeroInfo(hero);
        heroInfoDict[currentIndex] = temp;
        return temp;
    }

    /// <summary>
    /// PvE's weapons (graduate.weaponInfo, read by PvePlayerShoot): each hero of the three current slots with its
    /// current weapon from the save, as FightManager and AwardManager read a hero's weapon.
    /// </summary>
    public void SetPveWeapons()
    {
        for (int i = 0; i < 3; i++)
        {
            // Reads slots currentIndex to currentIndex+2, so in Challenge (slot 3) keys 3, 4 and 5
            // must exist.
            RoleInfo role = Static.Player.Own[heroInfoDict[currentIndex + i].hero];
            graduate.weaponInfo[role.ID] = role.WeaponInfo[role.CurrentWeapon];
        }
    }

    public void SetCurrentHeroSkin(string skin)
    {
        Define.HeroInfo info = heroInfoDict[currentIndex];
        // info is the shared object, so the change also shows through selectHeroInfoDict.
        info.skin = skin;
    }

    public void SetCurrentHeroWeapon(string weapon, string weaponSkin)
    {
        Define.HeroInfo info = heroInfoDict[currentIndex];
        info.weapon = weapon;
        info.weaponSkin = weaponSkin;
    }

    public void SetHeroTower(string tower)
    {
        switch (currentFightMode)
        {
            case FightMode.Challenge:
                heroInfoDict[currentIndex].tower = tower;
                break;
            case FightMode.Group:
                // Group sets the tower on slots 0 to Count-1 and Challenge only on the current
                // slot; other modes change nothing.
                for (int i = 0; i < heroInfoDict.Count; i++)
                {
                    heroInfoDict[i].tower = tower;
                }
                break;

        }
    }

    public int GetHeroID(string hero)
    {
        // Enum.Parse is case-sensitive and throws on an unknown name; the result is the enum
        // member's numeric value.
        HeroType type = (HeroType)System.Enum.Parse(typeof(HeroType), hero);
        return (int)type;
    }



    string CheckSelectWeaponIsContains(string hero, string weapon)
    {
        return string.Empty;
    }




    #endregion
    public FightMode GetFightMode()
    {
        return currentFightMode;
    }
}
