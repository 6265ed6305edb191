/*
 * Awards and records battle bonus gold for each side, keyed by isleft. StatisticaManager is a
 * lazily created, lock-guarded singleton holding five Statistica calculators per side.
 * StatisticaGold picks one by BonusType and either asks it for gold and shows a fight reminder, or
 * resets its streak. Calculators write into HeroStatistica, which only Reset creates, so Reset
 * must run before any gold is awarded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Proto;

/// <summary>
/// index counts the awards of a kind and is passed on as Num; type is the BonusType that is
/// reported.
/// </summary>
public abstract class Statistica
{
    protected int index;
    public BonusType type;

    public abstract int GetGold(bool isleft, HeroType herotype);

    public abstract void Reset();
}

public class MoveFireStatistica : Statistica
{

    public MoveFireStatistica()
    {
        type = BonusType.MoveHit;
    }

    public override int GetGold(bool isleft, HeroType herotype)
    {
        // Integer Random.Range excludes the upper bound, so this yields 3 or 4.
        int gold = UnityEngine.Random.Range(3, 5);
        StatisticaManager.Instance.AddStatisticaData(isleft, type, ++index, gold);
        return gold;
    }

    public override void Reset()
    {
        return;
    }
}

public class MoveHeadshotStatistica : Statistica
{
    public MoveHeadshotStatistica()
    {
        type = BonusType.MoveHeadHit;
    }

    public override int GetGold(bool isleft, HeroType herotype)
    {
        StatisticaManager.Instance.AddStatisticaData(isleft, type, ++index, 15);
        return 15;
    }

    public override void Reset()
    {
        return;
    }
}

public class HeadshotStatistica : Statistica
{
    private int headShot;

    public HeadshotStatistica()
    {
        type = BonusType.HeadHit;
        headShot = 0;
    }

    public override int GetGold(bool isleft, HeroType herotype)
    {
        // Head-hit streak: gold is 8 + 2 × (1 + streak), so 12 for the first hit and 14 for the
        // second. From the second hit the reported type is MuiltHeadHit until Reset, and only the
        // first hit is written to the records.
        headShot++;
        if (headShot == 2)
            type = BonusType.MuiltHeadHit;

        StatisticaManager.Instance.StatisticaHeroContinuity(isleft, herotype, headShot);
        int gold = 8 + 2 * (1 + headShot);

        if (headShot == 1)
            StatisticaManager.Instance.AddStatisticaData(isleft, type, ++index, gold);

        return gold;
    }

    public override void Reset()
    {
        type = BonusType.HeadHit;
        headShot = 0;
    }
}

public class ContinuityStatistica : Statistica
{
    private int HitNum;

    public ContinuityStatistica()
    {
        type = BonusType.MuiltHit;
        HitNum = 0;
    }

    public override int GetGold(bool isleft, HeroType herotype)
    {
        HitNum++;
        StatisticaManager.Instance.StatisticaHeroContinuity(isleft, herotype, HitNum);
        // The first hit pays nothing. From the second, gold is 3 + 2 × (1 + HitNum), so 9 for two
        // hits and 11 for three; the record is written once, at two hits, with HitNum passed as
        // its gold value.
        if (HitNum > 1)
        {
            int gold = 3 + 2 * (1 + HitNum);
            if (HitNum == 2)
                StatisticaManager.Instance.AddStatisticaData(isleft, type, ++index, HitNum);
            return gold;
        }
        return 0;
    }

    public override void Reset()
    {
        HitNum = 0;
        return;
    }
}

public class LimitKillStatistica : Statistica
{
    public LimitKillStatistica()
    {
        type = BonusType.LimitKill;
    }

    public override int GetGold(bool isleft, HeroType herotype)
    {
        // Yields 45 to 59 because the integer upper bound is exclusive.
        int gold = UnityEngine.Random.Range(45, 60);
        StatisticaManager.Instance.AddStatisticaData(isleft, type, ++index, gold);
        return gold;
    }

    public override void Reset()
    {
        return;
    }
}

/// <summary>
/// Pays nothing, leaves type unset, and is not registered in the manager's table.
/// </summary>
public class SkillKillStatistica : Statistica
{

    public SkillKillStatistica()
    {
    }

    public override int GetGold(bool isleft, HeroType herotype)
    {
        return 0;
    }

    public override void Reset()
    {
    }
}


public class StatisticaManager {
    public class HeroStatistica{
        /// <summary>
        /// Both side keys are created up front, so lookups by isleft always find a dictionary.
        /// </summary>
        public Dictionary<bool,Dictionary<BonusType,StatisticaData>> StatisticaDataDict{ get; private set; }
        public Dictionary<bool, Dictionary<HeroType, HeroData>> heroData { get; private set; }

       public int[] maxContinuity { get; private set; }

        public HeroStatistica(){
            StatisticaDataDict = new Dictionary<bool, Dictionary<BonusType, StatisticaData>>();
            StatisticaDataDict.Add(true, new Dictionary<BonusType, StatisticaData>());
            StatisticaDataDict.Add(false, new Dictionary<BonusType, StatisticaData>());

            heroData = new Dictionary<bool, Dictionary<HeroType, HeroData>>();
            heroData.Add(true, new Dictionary<HeroType, HeroData>());
            heroData.Add(false, new Dictionary<HeroType, HeroData>());

            maxContinuity = new int[2];
        }

        public void AddStatisticaData(bool isleft,BonusType type,int num,int gold) {
            if (!StatisticaDataDict[isleft].ContainsKey(type))
                StatisticaDataDict[isleft].Add(type, new StatisticaData());
            // Num is overwritten with the latest award count, while Gold accumulates.
            StatisticaDataDict[isleft][type].Num = num;
            StatisticaDataDict[isleft][type].Gold += gold;
        }

        public void StatisticaHeroContinuity(bool isleft,HeroType heroType ,int num) {
            if (!heroData[isleft].ContainsKey(heroType))
                heroData[isleft].Add(heroType, new HeroData());
            // Keeps the highest streak per hero and per team: index 0 for the left side, 1 for the
            // other.
            if (heroData[isleft][heroType].continuity < num)
                heroData[isleft][heroType].continuity = num;
            int team = isleft ? 0 : 1;
            if (maxContinuity[team] < num)
                maxContinuity[team] = num;
        }

        public void RecordHp(bool isleft,HeroType heroType,int hp) {
            if (!heroData[isleft].ContainsKey(heroType))
                heroData[isleft].Add(heroType, new HeroData());
            heroData[isleft][heroType].hp = hp;
        }

        public class HeroData {
            public int continuity;
            public int hp;
        }

        public class StatisticaData {
            public int Num;
            public int Gold;
        }
    }


    private Dictionary<bool, Dictionary<BonusType, Statistica>> StatisticaDict;

    public bool isStatistica;

    private Bonus Bonus;

    private int gold;
    /// <summary>
    /// Always reports 0; the private gold field is only cleared by Reset.
    /// </summary>
    public int Gold { get { return  0; } }

    static StatisticaManager instance;
    private static readonly object obj = new object();
    private StatisticaManager() {
        StatisticaDict = new Dictionary<bool, Dictionary<BonusType, Statistica>>();
        StatisticaDict.Add(true, new Dictionary<BonusType, Statistica>());
        StatisticaDict[true].Add(BonusType.MoveHit, new MoveFireStatistica());
        StatisticaDict[true].Add(BonusType.MoveHeadHit, new MoveHeadshotStatistica());
        StatisticaDict[true].Add(BonusType.HeadHit, new HeadshotStatistica());
        StatisticaDict[true].Add(BonusType.MuiltHit, new ContinuityStatistica());
        StatisticaDict[true].Add(BonusType.LimitKill, new LimitKillStatistica());

        StatisticaDict.Add(false, new Dictionary<BonusType, Statistica>());
        StatisticaDict[false].Add(BonusType.MoveHit, new MoveFireStatistica());
        StatisticaDict[false].Add(BonusType.MoveHeadHit, new MoveHeadshotStatistica());
        StatisticaDict[false].Add(BonusType.HeadHit, new HeadshotStatistica());
        StatisticaDict[false].Add(BonusType.MuiltHit, new ContinuityStatistica());
        StatisticaDict[false].Add(BonusType.LimitKill, new LimitKillStatistica());

        Bonus = new Bonus();
    }

    public static StatisticaManager Instance{
        get {
            if(instance == null){
                lock (obj){
                    if (instance == null)
                        instance = new StatisticaManager();

                }
            }
            return instance;
        }
    }

    public HeroStatistica heroStatistica{ get; private set; }

    public void Reset()
    {
        gold = 0;
        heroStatistica = new HeroStatistica();

        // Clears streak state in every registered calculator on both sides; their award counters
        // in index are not touched.
        foreach(var v in StatisticaDict.Values)
            foreach (var i in v.Values)
                i.Reset();
    }

    public void AddStatisticaData(bool isleft, BonusType type, int num, int gold) {
        heroStatistica.AddStatisticaData(isleft, type, num, gold);
    }


    public void StatisticaHeroContinuity(bool isleft, HeroType heroType, int num) {
        heroStatistica.StatisticaHeroContinuity(isleft, heroType, num);
    }

    public void RecordHp(bool isleft, HeroType heroType, int hp)
    {
        heroStatistica.RecordHp(isleft, heroType, hp);
    }

  public void StatisticaGold(bool isStatistica, HeroType heroType, BonusType type, bool isleft){
        // The instance flag gates everything; the parameter with the same name only chooses
        // between awarding and resetting.
        if (!this.isStatistica)
            return;

        // Needs both GameController and CoinPanelController in the scene, otherwise logs an error
        // and skips.
        if(!GameController.Instance||!CoinPanelController.Instance){
            Debug.LogError("该场景不能统计金币");
            return;
        }

        if(!StatisticaDict[isleft].ContainsKey(type)){
            Debug.LogError(isleft + "--" + type + " 该统计不存在");
            return;
        }
        if (isStatistica)
        {
            int gold = StatisticaDict[isleft][type].GetGold(isleft, heroType);
            // A zero payout, e.g. the first hit of a continuity streak, shows no reminder.
            if (gold == 0)
                return;
            // Uses the calculator's current type, so a second head hit is announced as
            // MuiltHeadHit; the one Bonus object is reused for every reminder.
            Bonus.Type = (int)StatisticaDict[isleft][type].type;
            Bonus.bonus = gold;
            FightRemindManager.Instance.CreateFightRemind(Bonus, isleft);
        }
        else {
            // Resets the chosen calculator's streak.
            StatisticaDict[isleft][type].Reset();
        }
    }
}
