/*
 * Factory and loader for talents. LoadTalentData fetches Talent records from the JSON talent table
 * by name. AddTalent turns one record into the matching TalentBase subclass for a shooter, picking
 * it from the name inside the record's ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 天赋管理器
/// </summary>
public class TalentManager : Singleton<TalentManager>
{
    /// <summary>
    /// 添加天赋
    /// </summary>
    /// <param name="sb">SB基类</param>
    /// <param name="talent">待添加的天赋结构</param>
    /// <returns></returns>
    public TalentBase AddTalent(ShootBehaviour sb, Talent talent)
    {
        TalentBase tb = null;

        // The key starts after the first underscore and is Length - 9 characters long. An ID such
        // as Talent_Hawkeye01 (16 characters) gives Substring(7, 7) = Hawkeye, and an ID shorter
        // than 9 characters makes Substring throw.
        switch (talent.ID.Substring(talent.ID.IndexOf("_") + 1, talent.ID.Length - 9))
        {
            case "MagicBullet":
                tb = new MagicBulletTalent(sb, talent);
                break;
            case "Hawkeye":
                tb = new HawkeyeTalent(sb, talent);
                break;
            case "Nerve":
                tb = new NerveTalent(sb, talent);
                break;
            case "Thrift":
                tb = new ThriftTalent(sb, talent);
                break;
            case "Refit":
                tb = new RefitTalent(sb, talent);
                break;
            case "Epinephrine":
                tb = new EpinephrineTalent(sb, talent);
                break;
            case "Blind":
                tb = new BlindTalent(sb, talent);
                break;
            case "Hothead":
                tb = new HotheadTalent(sb, talent);
                break;
            case "LastResort":
                tb = new LastResortTalent(sb, talent);
                break;
            case "StrongWill":
                tb = new StrongWillTalent(sb, talent);
                break;
            case "Vampire":
                tb = new VampireTalent(sb, talent);
                break;
            case "Surgeon":
                tb = new SurgeonTalent(sb, talent);
                break;
            case "PeopleOfGod":
                tb = new PeopleOfGodTalent(sb, talent);
                break;
            case "FollowUp":
                tb = new FollowUpTalent(sb, talent);
                break;
            case "Drift":
                tb = new DriftTalent(sb, talent);
                break;
            default:
                // A key without a matching case throws instead of returning null.
                throw new Exception("not found talent");
        }

        return tb;
    }

    /// <summary>
    /// 加载天赋的配置文件
    /// </summary>
    /// <param name="talent">天赋ID</param>
    /// <returns></returns>
    public Talent[] LoadTalentData(params string[] talent)
    {
        Talent[] talents = new Talent[talent.Length];

        for (int i = 0; i < talent.Length; i++)
        {
            // Each name is looked up by its ID field as Talent_ plus the name. Results keep the
            // argument order, and no arguments give an empty array.
            JsonDateManager.Instance.GetInfo(ref talents[i],
                JsonDateManager.Instance.TalentInfo, "ID", "Talent_" + talent[i]);
        }
        return talents;
    }
    private static Dictionary<string, int> nu;

}
