/*
 * Loads the game's static tables from Unity text resources named by workbook and sheet, parses
 * each one as JSON holding a total and a contents list, and fills the static lookup dictionaries
 * on Data and on types such as Fame, the buff data and the buff-ball data. InitData runs every
 * loader once, in a fixed order, behind the Inited flag. V2.FirePos, HeroInfo, RoleInfo and the
 * title lookups read the role, skin and title maps it fills, so they need it to have run first.
 * The file also holds the row classes the sheets map onto, split-and-parse and normal-random
 * helpers, Protobuf helpers that log and return null or default on failure, a rounded 2D vector,
 * the fame-to-rank rules, and converters between protocol and local hero and role info.
 */
using Define;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;
using Logic;

public static class Data
{
    /// <summary>
    /// Set at the start of InitData, before any loader runs. A loader that throws therefore still
    /// leaves it true, and later calls to InitData do not retry.
    /// </summary>
    public static bool Inited = false;
    public static string DataPath = string.Empty;
    /// <summary>
    /// Filled by InitRole and keyed by the RoleName of each Body row. Every other RawRole sheet
    /// attaches its row to the entry made here.
    /// </summary>
    public static Dictionary<HeroType, RawRole> RawRole = new Dictionary<HeroType, RawRole>();
    /// <summary>
    /// Weapons per hero, keyed by weapon ID. Each WeaponData pairs a Weapon &amp;Data row with the
    /// base-value row that its ValueMode names for the same hero.
    /// </summary>
    public static Dictionary<HeroType, Dictionary<int, WeaponData>> Weapons = new Dictionary<HeroType, Dictionary<int, WeaponData>>();
    /// <summary>
    /// Weapon ID to display name across all heroes. Because the key is only the ID, two heroes
    /// listing the same ID make the Add throw.
    /// </summary>
    public static Dictionary<int, string> WeaponIndex = new Dictionary<int, string>();
    public static Dictionary<HeroType, Dictionary<string, int>> WeaponStringDic = new Dictionary<HeroType, Dictionary<string, int>>();
    /// <summary>
    /// Global skin ID to skin name for every role. RoleInfo.IsContainsSkin scans it in blocks of
    /// IDs per hero.
    /// </summary>
    public static Dictionary<int, string> SkinDic = new Dictionary<int, string>();
    public static List<string> TowerSkinSet;
    public static Dictionary<int, string> MagicPropertyIntDic = new Dictionary<int, string>();
    public static Dictionary<string, int> MagicPropertyStringDic = new Dictionary<string, int>();
    public static Dictionary<int, Good> GoodDic = new Dictionary<int, Good>();

    private static void ServerDataInit()
    {

    }
    /// <summary>
    /// Shape of every sheet's JSON: a row count and the rows, each mapped onto T.
    /// </summary>
    public class JData<T>
    {
        public int total;
        public List<T> contents;
    }
    /// <summary>
    /// Reads the sheet text and parses it as a JData wrapper. Any failure is logged and then
    /// rethrown, so the caller still sees the exception.
    /// </summary>
    public static JData<T> GetJData<T>(string Workbook, string Sheet)
    {
        try
        {
            string data = GetRawData(Workbook, Sheet);
            return Json.Get<JData<T>>(data);
        }
        catch (Exception e)
        {
            Debug.Log(e);
            throw;
        }
    }
    /// <summary>
    /// Same as GetJData, but parses the sheet text straight into T, for sheets that are not wrapped
    /// in total and contents.
    /// </summary>
    public static T GetData<T>(string Workbook, string Sheet) where T : class
    {
        try
        {
            string data = GetRawData(Workbook, Sheet);
            return Json.Get<T>(data);
        }
        catch (Exception e)
        {
            Debug.Log(e);
            throw;
        }
    }
    /// <summary>
    /// Loads the resource at GameData/GameLogic/ followed by Workbook, an underscore and Sheet.
    /// When no text asset exists there, ta is null and reading text throws.
    /// </summary>
    public static string GetRawData(string Workbook, string Sheet)
    {
        TextAsset ta = Resources.Load("GameData/GameLogic/" + Workbook + "_" + Sheet) as TextAsset;
        return ta.text;
    }

    private static Dictionary<int, string> TitleIntDic = new Dictionary<int, string>();
    private static Dictionary<string, int> TitleStringDic = new Dictionary<string, int>();
    /// <summary>
    /// The order matters. Titles and the rank table load first, then roles, weapons, buffs, buff
    /// balls and goods. InitWeapon catches its own errors, and the try here lets a failed InitBuff
    /// still reach InitBuffBall and InitGoods. An exception from InitTitle, the rank sheet,
    /// InitRole, InitBuffBall or InitGoods leaves the remaining steps undone.
    /// </summary>
    public static void InitData()
    {
        if (!Inited)
        {
            Inited = true;
            ServerDataInit();
            InitTitle();

            // Fame.Rank, Fame.Add and the GetFrom lookups all read this list, so its row order
            // sets the thresholds.
            Fame.set = GetJData<RankConfig>("RankConfig", "&Main").contents;
            InitRole();
            InitWeapon();
            try
            {
                InitBuff();
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
            InitBuffBall();
            InitGoods();
        }
    }
    /// <summary>
    /// Keys each Good by its ID. A repeated ID makes Add throw, and that exception leaves InitData.
    /// </summary>
    private static void InitGoods()
    {
        List<Good> ls = GetJData<Good>("Good", "&Dic").contents;
        foreach (var o in ls)
        {
            GoodDic.Add(o.ID, o);
        }
    }
    /// <summary>
    /// Builds a per-hero base-value map first, then resolves each weapon row's ValueMode inside the
    /// same hero. A missing hero or ValueMode, or a repeated ID, throws. The catch only logs, so
    /// the dictionaries keep whatever rows were added before the failure.
    /// </summary>
    public static void InitWeapon()
    {
        try
        {
            Weapon.WeaponExpCost =  Json.GetRValues("WeaponExpCost", "&Main", "Level", 2, 13, "ExpCost").ToList();
            // Fixed table assigned in code rather than read from a sheet.
            Weapon.Stat2LevelLimit = new Dictionary<int, int>() { { 0, 6 }, { 1, 6 }, { 2, 9 }, { 3, 12 } };
            var v = GetJData<Data_WeaponMode>("Weapon", "&Data");
            var v2 = GetJData<Data_BaseValue>("Weapon", "&BaseValue").contents;
            // Temporary map from hero to base-value ID to row, used only to resolve the ValueMode
            // of each weapon row below.
            var temp_BaseValueData = new Dictionary<HeroType, Dictionary<int, Data_BaseValue>>();
            HeroType tempHero;
            int tempId;
            for (int j = 0; j < v2.Count; j++)
            {
                tempHero = v2[j].Hero;
                tempId = v2[j].ID;
                if (!temp_BaseValueData.ContainsKey(tempHero))
                    temp_BaseValueData.Add(tempHero, new Dictionary<int, Data_BaseValue>());
                temp_BaseValueData[tempHero].Add(tempId, v2[j]);
            }
            for (int i = 0; i < v.contents.Count; i++)
            {
                tempHero = v.contents[i].Hero;
                tempId = v.contents[i].ID;
                if (!Weapons.ContainsKey(tempHero))
                    Weapons.Add(tempHero, new Dictionary<int, WeaponData>());
                // Looks up the base value by ValueMode, not by the weapon's own ID. A weapon with
                // ID 5 and ValueMode 2 takes the base values of row 2 for its hero.
                Weapons[tempHero].Add(tempId, new WeaponData(v.contents[i],new BaseValueData(temp_BaseValueData[tempHero][v.contents[i].ValueMode])));
            }

            // Fills both directions for the display names: WeaponIndex from ID to name, and
            // WeaponStringDic per hero from name back to ID. A name repeated within one hero
            // throws.
            var w = GetJData<Data_WeaponDisplay>("Weapon","Display").contents;
            for (int i = 0; i < w.Count;i++)
            {
                tempHero = w[i].Hero;
                WeaponIndex.Add(w[i].ID, w[i].Name);
                if (!WeaponStringDic.ContainsKey(tempHero))
                    WeaponStringDic.Add(tempHero, new Dictionary<string, int>());
                WeaponStringDic[tempHero].Add(w[i].Name, w[i].ID);
            }
            Json.Log(WeaponIndex);
            Json.Log(WeaponStringDic);
        }
        catch (Exception e)
        {
            Debug.Log(e);
            
        }
    }
    /// <summary>
    /// Body rows create the RawRole entries. The Weapon, Bullet, Skill, Collider, StateMechine and
    /// SkinInfo sheets then fill in fields on them. A row in a later sheet whose RoleName has no
    /// Body row throws KeyNotFoundException. Only the StateMechine step catches it, so any other
    /// failure stops InitRole and InitData.
    /// </summary>
    public static void InitRole()
    {
        var body = GetJData<Data_RawRole_Body>("RawRole", "&Body").contents;
        for (int i = 0; i < body.Count;i++)
        {
            RawRole.Add(body[i].RoleName, new RawRole() { RoleName= body[i].RoleName, BodyInfo=body[i]});
        }
        var weapon = GetJData<Data_RawRole_Weapon>("RawRole", "&Weapon").contents;
        for (int i = 0; i < weapon.Count; i++)
        {
            RawRole[weapon[i].RoleName].WeaponInfo = weapon[i];
        }
        var bullet = GetJData<Data_RawRole_Bullet>("RawRole", "&Bullet").contents;
        for (int i = 0; i < bullet.Count; i++)
        {
            RawRole[bullet[i].RoleName].BulletInfo = new RawRole.Bullet(bullet[i]);
        }
        var skill = GetJData<Data_RawRole_Skill>("RawRole", "&Skill").contents;
        for(int i = 0;i< skill.Count;i++)
        {
            RawRole[skill[i].RoleName].Skill = skill[i];
        }
        var collider = GetJData<Data_RawRole_Collider>("RawRole", "&Collider").contents;
        for (int i = 0; i < collider.Count; i++)
        {
            RawRole[collider[i].RoleName].Colliders = Logic.RawRole.ColliderInfo.FromData(collider[i]);
        }
        // The StateMechine sheet is optional in effect: if it fails to load or names an unknown
        // role, the error is logged and loading moves on to skins. Roles not yet reached keep a
        // null stateMechine.
        try
        {
            var stateMechine = GetJData<Data_RawRole_StateMechine>("RawRole", "&StateMechine").contents;
            for(int i=0;i< stateMechine.Count; i++)
            {
                RawRole[stateMechine[i].RoleName].stateMechine = stateMechine[i];
            }
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }

        // Each skin row is registered four times: in the role's set, in its ID-to-name and
        // name-to-ID maps, and in the global SkinDic. A repeated skin ID or a repeated name within
        // one role throws.
        var skinInfo = GetJData<Data_Skin>("RawRole", "&SkinInfo").contents;
        for (int i = 0; i < skinInfo.Count; i++)
        {
            RawRole[skinInfo[i].RoleName].SkinSet.Add(skinInfo[i].ID);
            RawRole[skinInfo[i].RoleName].SkinIntDic.Add(skinInfo[i].ID, skinInfo[i].Name);
            RawRole[skinInfo[i].RoleName].SkinStringDic.Add(skinInfo[i].Name, skinInfo[i].ID);
            SkinDic.Add(skinInfo[i].ID, skinInfo[i].Name);
        }
    }
    /// <summary>
    /// SubBuff rows are gathered first, keyed by BuffID, so that each BuffData can take its
    /// sub-buffs from the whole map. A row that is a duplicate or fails to construct is logged and
    /// skipped on its own. Buffs is replaced with a new dictionary on every call.
    /// </summary>
    public static void InitBuff()
    {
        List<Data_SubBuff> dsbs = GetJData<Data_SubBuff>("Buff", "&SubBuff").contents;
        Dictionary<string, Define.Buff.SubBuffData> subBuffDatas = new Dictionary<string, Define.Buff.SubBuffData>();
        for (int i = 0; i < dsbs.Count; i++)
        {
            try
            {
                subBuffDatas.Add(dsbs[i].BuffID, new Define.Buff.SubBuffData(dsbs[i]));

            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }
        List<Data_Buff> dbs = GetJData<Data_Buff>("Buff", "&Buff").contents;
        Define.Buff.BuffsData.Buffs = new Dictionary<string, Define.Buff.BuffData>();
        for (int i = 0; i < dbs.Count; i++)
        {

            Define.Buff.BuffsData.Buffs.Add(dbs[i].BuffID, new Define.Buff.BuffData(dbs[i], subBuffDatas));

        }
        // Two-way map between magic-property names and their IDs. A repeated ID or name throws.
        var mpd = GetJData<MagicPropertyPair>("Buff", "&MPDic").contents;
        for (int i = 0; i < mpd.Count; i++)
        {
            MagicPropertyIntDic.Add(mpd[i].ID, mpd[i].MagicProperty);
            MagicPropertyStringDic.Add(mpd[i].MagicProperty, mpd[i].ID);
        }
    }

    /// <summary>
    /// Only the first row of the Main sheet is used, and an empty sheet throws. The ball set and
    /// the weight table are rebuilt from scratch. Each ball goes into both, with its Weight as its
    /// draw weight. BuffBallAreaData.Init and BuffBallMoveData.Init run only after the ball set
    /// exists.
    /// </summary>
    public static void InitBuffBall()
    {
        BuffBallMainData.Data = GetJData<BuffBallMainData>("BuffBall", "&Main").contents[0];
        var va = GetJData<Data_BuffBall_Ball>("BuffBall", "&Ball").contents;
        BuffBallData.Set = new Dictionary<string, BuffBallData>();
        BuffBallData.Weights = new Weight<string>();
        for (int i = 0; i < va.Count; i++)
        {
            BuffBallData.Set.Add(va[i].BallID, new BuffBallData(va[i]));
            BuffBallData.Weights.Add(va[i].Weight, va[i].BallID);
        }
        BuffBallAreaData.Init();
        BuffBallMoveData.Init();
    }

    /// <summary>
    /// Splits on the separator and parses each piece. For example, "1|2.5" gives [1, 2.5]. An empty
    /// string or an empty piece, as in "1||2", makes float.Parse throw. Parsing follows the current
    /// culture.
    /// </summary>
    public static float[] GetFloats(string str, char x = '|')
    {
        var ls = new List<float>();
        string[] q = str.Split(x);
        for (int i = 0; i < q.Length; i++)
        {
            ls.Add(float.Parse(q[i]));
        }
        return ls.ToArray();
    }
    /// <summary>
    /// Works the same way as GetFloats for integers. "3|4" gives [3, 4], and a non-integer piece
    /// throws.
    /// </summary>
    public static int[] GetInts(string str, char x = '|')
    {
        var ls = new List<int>();
        string[] q = str.Split(x);
        for (int i = 0; i < q.Length; i++)
        {
            ls.Add(int.Parse(q[i]));
        }
        return ls.ToArray();
    }
    /// <summary>
    /// Scales a standard normal sample by Sd, shifts it by Mid, clamps it to 0..1 and truncates it
    /// to two decimals. With Mid 0.5, Sd 0.1 and a sample of 1.234, temp is 0.6234, (int)62.34 is
    /// 62, and the result is 0.62. A negative value returns exactly 0.
    /// </summary>
    public static float Get_Random(float Mid, float Sd)
    {
        float temp = GetRandom();
        temp = temp * Sd + Mid;
        if (temp < 0) return temp = 0;
        if (temp > 1) temp = 1;
        return (int)(temp * 100) / 100f;

    }

    // One generator for all calls; a new one per call is seeded from the clock, so calls made in
    // quick succession would return the same sample.
    static System.Random rand = new System.Random();
    /// <summary>
    /// Polar method for one standard normal sample. Both coordinates come from the range -1 to
    /// 0.9999 in steps of 0.0001. Points at the origin or outside the unit circle are drawn again,
    /// because the origin would take the log of 0. For v1 0.3 and v2 0.4, s is 0.25, norm is
    /// sqrt(-2·ln 0.25 / 0.25), about 3.33, and the result is about 1.0. The paired sample v2·norm
    /// is not used.
    /// </summary>
    public static float GetRandom()
    {
        float v1, v2, s, norm;
        do
        {
            v1 = rand.Next(-10000, 10000) / 10000f;
            v2 = rand.Next(-10000, 10000) / 10000f;
            s = v1 * v1 + v2 * v2;
        }
        while (s == 0 || s >= 1);
        norm = (float)Math.Sqrt(-2 * Math.Log(s) / s);
        return v1 * norm;
    }
    /// <summary>
    /// Fills the two-way title maps. A repeated ID or title throws, and because this runs first in
    /// InitData, nothing after it loads.
    /// </summary>
    private static void InitTitle()
    {
        var list = Data.GetJData<TitleData>("Title", "&Dic").contents;
        for(int i = 0; i < list.Count; i++)
        {
            TitleIntDic.Add(list[i].ID, list[i].Title);
            TitleStringDic.Add(list[i].Title, list[i].ID);
        }
    }
    /// <summary>
    /// Returns null for an unknown ID rather than throwing.
    /// </summary>
    public static string GetTitle(int ID)
    {
        if (TitleIntDic.ContainsKey(ID))
            return TitleIntDic[ID];
        else return null;
    }
    /// <summary>
    /// Concatenates the titles in list order. Unknown IDs add nothing, since adding a null string
    /// appends nothing. For example, IDs [1, 99] with only 1 known gives title 1 alone. A null or
    /// empty list returns null, not an empty string.
    /// </summary>
    public static string GetTitle(List<int> list)
    {
        if (list != null && list.Count > 0)
        {
            string temp = string.Empty;
            for(int i = 0; i < list.Count; i++)
            {
                temp += GetTitle(list[i]);
            }
            return temp;
        }
        return null;
    }
    /// <summary>
    /// Reverse lookup that returns -1 when the title is unknown. A null title throws from
    /// ContainsKey.
    /// </summary>
    public static int GetTitleIndex(string title)
    {
        if (TitleStringDic.ContainsKey(title))
            return TitleStringDic[title];
        return -1;
    }
}
public class TitleData
{
    public int ID;
    public string Title;
}
namespace Define
{
    public class EBonus
    {
        public BonusType BonusType;
        public int Bonus_a;
        public int Bonus_b;
        public int MinParam;
        public int MaxParam;
    }
    public class MagicPropertyPair
    {
        public string MagicProperty;
        public int ID;
    }
    /// <summary>
    /// Row type for tower skins. No loader here reads it.
    /// </summary>
    public class Data_TowerSkin
    {
        public string Name;
    }
    /// <summary>
    /// SkinInfo row linking a skin ID and name to its role.
    /// </summary>
    public class Data_Skin
    {
        public int ID;
        public HeroType RoleName;
        public string Name;

    }
    public class Data_Weapon
    {
        public int ID;
        public HeroType Hero;
        public string Name;
        public float P_BaseAtk_B;
        public float P_BaseAtk_S;
        public float P_BaseAtk_BR;
        public float P_BaseAtk_SR;
        public string MagicChance;
        public float M_Hawkeye;
        public float M_Bloodsuck;
        public float M_BulletCapacity;
        public float M_Focus;
        public float M_Crithit;
        public float M_Fastreload;
        public float M_Headbleeding;
        public float M_Deface;
        public float M_Learner;
        public float M_Blind;
        public float M_Energysuck;
        public float M_Memohit;
    }

    /// <summary>
    /// One Weapon &amp;BaseValue row. Weapon rows reach it through their ValueMode, which is
    /// matched against this ID within the same hero.
    /// </summary>
    public class Data_BaseValue
    {
        public int ID;
        public HeroType Hero;
        public float P_BaseAtk_B;
        public float P_BaseAtk_S;
        public float P_BaseAtk_BR;
        public float P_BaseAtk_SR;
    }

    /// <summary>
    /// One Weapon &amp;Data row. ValueMode picks which base-value row the weapon uses.
    /// </summary>
    public class Data_WeaponMode
    {
        public int ID;
        public HeroType Hero;
        public int ValueMode;
        public int Display;
    }
    public class Data_WeaponDisplay
    {
        public int ID;
        public HeroType Hero;
        public string Name;
    }
    /// <summary>
    /// One RawRole &amp;Body row. It is the only sheet that creates RawRole entries, so each role
    /// has to appear here.
    /// </summary>
    public class Data_RawRole_Body
    {
        public HeroType RoleName;
        public float Hp;
        public float MoveEnegy;
        public float MoveSpeed;
        public float Acceleration;
        public float MaxEnegy;
        public float ConsumeEnergyOnce;
        public float ConsumeEnergyContinue;
        public float ConsumeEnergyRate;
        public float RecoverEnergy;
        public float RecoverRate;
        public float InertiaRate;
        public float TowerMin;
        public float TowerMax;
    }
    public class Data_RawRole_Weapon
    {
        public HeroType RoleName;
        public float HandRootX;
        public float HandRootY;
        public float HandLenth;
        public float MinAimValue;
        public float MaxAimValue;
        public float UpAngle;
        public float DownAngle;
        public float AimLineX;
        public float AimLineY;
        public float AimLineASX;
        public float AimLineASY;
        public float AimLineMaxAsTime;
        public float Robust;
        public float RobustTime;
        public float MinAngle;
    }
    /// <summary>
    /// Several fields are strings that hold several values in one cell, read by the RawRole.Bullet
    /// constructor.
    /// </summary>
    public class Data_RawRole_Bullet
    {
        public HeroType RoleName;
        public BulletHit BBHitType;
        public string StorageTime;
        public float MaxBullet;
        public string BulletSpeed;
        public string BulletHitPart;
        public string BulletBodyDmg;
        public string DebuffOnHitHead;
        public string DebuffOnHitBody;
        public string DebuffOnHit;
        public string DebuffAfterHit;
        public string DebuffOnSkillHit;
        public float BulletBodyDmgAS;
        public float BulletDmgASMaxTime;
        public float BulletHeadDamage;
        public float BulletGravity;
    }
    public class Data_RawRole_Skill
    {
        public HeroType RoleName;
        public float SkillCost;
        public float SkillCD;
        public float param1;
        public float param2;
        public float param3;
        public float param4;
        public float param5;
        public float param6;
    }
    public class Data_RawRole_Collider
    {
        public HeroType RoleName;
        public string HeadCenter;
        public string HeadSize;
        public string BodyCenter;
        public string BodySize;
        public string CircleCenter;
        public float CircleRadius;
        public float LengthMid;
        public float LengthUp;
        public float LengthDown;
        public float StartLenth;
        public string BulletSize;
        public float AngleMid;
        public float AngleUp;
        public float AngleDown;
    }
    public class Data_RawRole_StateMechine
    {
        public HeroType RoleName;
        public float BeforeShake;
        public float Firing;
        public float AfterShake;
        public float ReloadTime;
        public float HitrecoverTime;

    }
    public class Data_Buff
    {
        public string BuffID;
        public string DisPlay;
        public Define.Buff.BuffCompete BuffCompete;
        public int MaxDegree;
        public string Time;
    }
    /// <summary>
    /// One Buff &amp;SubBuff row. Several rows can share a BuffID string; the dictionary in
    /// InitBuff keeps only the first and logs the rest.
    /// </summary>
    public class Data_SubBuff
    {
        public string BuffID;
        public string RemoveOnTriggle;

        public Define.Buff.ParamMethod ParamMethod;
        public string BuffTriggle;
        public string Chance;
        public Define.Buff.Condition Condition;
        public string ConditionValue;

        public string ColdDown;
        public Define.Buff.BuffReference Reference;

        public Define.Buff.BuffEffect BuffEffect;
        public Define.Buff.BuffTarget Target;

        public string MainValue;
        public string StringValue;
    }
    public class Data_BuffBall_Ball
    {
        public string BallID;
        public string BuffID;
        public float Weight;
        public string Size;
        public string Display;
        public string Time;
        public string Areas;
    }
    public class Data_BuffBall_Area
    {
        public string AreaName;
        public BuffBallAreaType Type;
        public string Position;
        public string Size;
        public float AngleMin;
        public float AngleMax;
        public string MoveTypes;
    }
    /// <summary>
    /// StopThreshold and Mass are nullable, so a row can leave them unset instead of reading them
    /// as 0.
    /// </summary>
    public class Data_BuffBall_Move
    {
        public BuffBallMoveType MoveType;
        public string StartSpeed;


        public string MinSpeed;
        public string MaxSpeed;
        public string Acceleration;

        public string Amplitude;
        public string WaveLength;
        public float? StopThreshold;

        public string Radius;
        public string Damping;
        public float? Mass;

    }
    //Server
    public class Data_MainConfig
    {
        public BattleType Type;
        public string HttpServerIPAddress;
        public int AiMatchTime;
        public int SearchRange;
        public int SearchSpead;
        public string ServerName;
        public bool NoHttpServer;
        public int ChannelID;
    }
    public class Data_SubConfig
    {
        public string ServerName;
        public string Region;
        public int MaxNet;
        public bool AiActive;
        public int AiFire;
        public bool AiMove;
        public bool AiSkill;
        public bool AiBuff;
        public NickName[] AiHeros;
        public int Test;
        public string MatchServerIPAddress;
        public int TimeOut;
        public TestData TestData;
    }
    public class TestData
    {
        public bool Active;
        public int HP;
        public float ATK;
        public float DmgedParam;
        public string[] Buffs;
    }
    /// <summary>
    /// Wraps ProtobufHelper so that callers receive null or default instead of an exception. A null
    /// result can therefore mean a failed call.
    /// </summary>
    public class DataZip
    {
        public static byte[] Serialize<T>(T model)
        {
            try
            {
                return ProtobufHelper.Instance.Serialize(model);
            }
            catch (Exception e)
            {
                Debug.Log("Serialize Fail: " + e.ToString());
                return null;
            }
        }
        public static byte[] Serialize(object model)
        {
            try
            {
                return ProtobufHelper.Instance.Serialize(model);
            }
            catch (Exception e)
            {
                Debug.Log(model + "  Serialize Fail: " + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// On failure it logs the error, then the bytes through Expande(16) and as UTF-8 text when
        /// msg is not null, and returns default(T). For a class type that default is null.
        /// </summary>
        public static T DeSerialize<T>(byte[] msg)
        {
            try
            {
                return ProtobufHelper.Instance.DeSerialize<T>(msg);
            }
            catch (Exception e)
            {
                Debug.Log("DeSerialize Fail: " + e.ToString());
                if (msg != null)
                {
                    Debug.Log(msg.Expande(16));
                    Debug.Log(Encoding.UTF8.GetString(msg));
                }
                Debug.Log(e);
                return default(T);
            }
        }
    }

    [ProtoBuf.ProtoContract]
    public class V2 : Proto.V2
    {
        [ProtoBuf.ProtoMember(1)]
        public float x;
        [ProtoBuf.ProtoMember(2)]
        public float y;
        /// <summary>
        /// A null source leaves x and y at 0.
        /// </summary>
        public V2(Proto.V2 v2)
        {
            if (v2 != null)
            {
                x = v2.x;
                y = v2.y;
            }
        }
        /// <summary>
        /// Rounds each component to three decimals through a string round trip. 1.23456 becomes
        /// "1.235", which parses back as 1.235. ToString and Parse both use the current culture, so
        /// the round trip matches.
        /// </summary>
        public V2(float x_, float y_)
        {
            x = float.Parse(x_.ToString("0.000"));
            y = float.Parse(y_.ToString("0.000"));
        }
        /// <summary>
        /// Builds a new Proto.V2 on each read, so changing the returned object does not change this
        /// vector.
        /// </summary>
        public Proto.V2 v2
        {
            get
            {
                return new Proto.V2() { x = x, y = y };
            }
        }

        /// <summary>
        /// Returns the unit direction turned by Up degrees: counterclockwise when x &gt; 0 and
        /// clockwise otherwise, so a positive Up moves toward positive y on both sides. (1,0) with
        /// Up 90 gives (0,1), and (-1,0) with Up 90 gives an angle of π − π/2, which is also (0,1).
        /// </summary>
        public V2 Angle(float Up)
        {
            double angle = Math.Atan2(y, x);
            if (x > 0)
                angle += Up * Math.PI / 180;
            else
                angle -= Up * Math.PI / 180;
            return new V2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }
        /// <summary>
        /// Always turns counterclockwise by Up degrees, whatever the sign of x. (-1,0) with Up 90
        /// gives (0,-1).
        /// </summary>
        public V2 Angle_(float Up)
        {
            double angle = Math.Atan2(y, x);
            angle += Up * Math.PI / 180;
            return new V2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }
        /// <summary>
        /// The degree angle is negated, so a positive Angle turns clockwise around the hand root.
        /// With the root at (0,1), a HandLenth of 2 and Angle 90, ang is -π/2 and the result is
        /// (0,-1). It needs Data.RawRole loaded with WeaponInfo for the type.
        /// </summary>
        public static V2 FirePos(HeroType type, float Angle)
        {
            float ang = -(float)(Angle * Math.PI / 180);
            Data_RawRole_Weapon tempWeapon = Data.RawRole[type].WeaponInfo;
            return new V2(tempWeapon.HandRootX + tempWeapon.HandLenth * (float)(Math.Cos(ang)), tempWeapon.HandRootY + tempWeapon.HandLenth * (float)(Math.Sin(ang)));
        }
    }
    public class HpData
    {
        public int TotalDmg;//总伤害
        public int ShieldDmg;//消耗护盾量
        public int RealDmg;//真正消耗生命量
        public int OverDmg;//超出生命消耗量
        public int TotalHeal;//总治疗量
        public int OverHeal;//超出生命上限治疗量
        public int RealHeal;//真正增加生命量
        public int EShield;//额外护盾
        public int TShield;//临时护盾
    }
}
public class Fame
{
    /// <summary>
    /// Loaded by InitData from RankConfig &amp;Main. All the lookups below assume it is in
    /// ascending order.
    /// </summary>
    public static List<RankConfig> set;
    public static int ProtectedRank = 6;

    public Fame() { }
    public int value = 0;
    public int Rank
    {
        get
        {
            if (set != null)
            {
                for (int i = 0; i < set.Count; i++)
                {
                    // Returns the rank one below the first threshold that value has not reached.
                    // With Fame thresholds 0, 100, 250 and value 150, the loop stops at i = 2 and
                    // returns 1. A value below the first threshold returns 0, and a value at or
                    // above the last threshold returns the last rank.
                    if (value < set[i].Fame)
                        return i > 0 ? i - 1 : i;
                }
                return set.Count - 1;
            }
            return 0;
        }
    }
    public void Add(int value_)
    {
        if (value_ >= 0)
            value += value_;
        else
        {
            // A loss can never bring fame below the Fame threshold of entry ProtectedRank once it
            // is reached. With that threshold at 500, value 520 and a loss of 50, the result is
            // 500; a value already under the threshold just loses. This needs set to hold more
            // than ProtectedRank entries, or it throws.
            int temp = value + value_;
            this.value = temp >= set[ProtectedRank].Fame || value < set[ProtectedRank].Fame ? temp : set[ProtectedRank].Fame;
        }
    }
    /// <summary>
    /// Returns the first entry whose Fame is at least fame, or the last entry. With thresholds 0,
    /// 100 and 250, fame 150 returns the 250 entry, while Rank for value 150 gives index 1. Returns
    /// null before set is loaded.
    /// </summary>
    public static RankConfig GetFromFame(int fame)
    {
        if (set != null)
        {
            for (int i = 0; i < Fame.set.Count; i++)
            {
                if (fame <= Fame.set[i].Fame)
                    return Fame.set[i];
            }
            return Fame.set.Last();
        }
        return null;
    }
    /// <summary>
    /// Returns the first entry whose Rank is at least tech + 1. With Ranks 1, 2 and 3, tech 1
    /// returns the Rank 2 entry. A tech past the last Rank returns the last entry.
    /// </summary>
    public static RankConfig GetFromTech(int tech)
    {
        if (set != null)
        {
            for (int i = 0; i < Fame.set.Count; i++)
            {
                if (tech + 1 <= Fame.set[i].Rank)
                    return Fame.set[i];
            }
            return Fame.set.Last();
        }
        return null;
    }

}
public class RankConfig
{
    public int Rank;
    public int Fame;
    public int MaxBonus;
    public float HPAdd;
}
namespace Define
{
    /// <summary>
    /// Converts hero loadouts between the protocol type, the packed HeroZip form and the account
    /// role data, keeping every part as a string.
    /// </summary>
    [System.Serializable]
    public class HeroInfo : Proto.HeroInfo
    {
        public string hero;
        public string skin;
        public string weapon;
        public string weaponSkin;
        public string tower;
        public List<string> args;

        public HeroInfo(Proto.HeroInfo hi)
        {
            if (hi != null)
            {
                hero = hi.hero; skin = hi.skin; weapon = hi.weapon; weaponSkin = hi.weaponSkin; tower = hi.tower;
                if (hi.Pargs != null)
                {
                    args = hi.Pargs;
                }
            }
        }
        public HeroInfo() { }
        /// <summary>
        /// Needs Data.RawRole loaded. The skin index becomes the role's skin name through
        /// SkinIntDic, and an unknown index throws. WeaponSkin is padded to three digits, so 7
        /// becomes "007".
        /// </summary>
        public HeroInfo(HeroZip Zip)
        {
            RawRole tempRole = Data.RawRole[Zip.Hero];
            hero = Zip.Hero.ToString();
            skin = tempRole.SkinIntDic[Zip.Skin];
            weapon = Zip.Weapon.ToString();
            weaponSkin = Zip.WeaponSkin.ToString("D3");
            tower = Zip.Tower.ToString();
        }
        /// <summary>
        /// The skin name comes from the global SkinDic, and an unknown CurrentSkin throws.
        /// weaponSkin takes the Name of the weapon entry whose key equals CurrentWeapon; if no
        /// entry matches it stays null, and if several match the last one wins.
        /// </summary>
        public HeroInfo(AllInfoProto.RoleInfo value, int _tower)
        {
            hero = value.ID.ToString();
            skin = Data.SkinDic[value.CurrentSkin];
            weapon = value.CurrentWeapon + string.Empty;
            tower = _tower + string.Empty;
            foreach (var a in value.WeaponInfo)
            {
                if (a.key == value.CurrentWeapon)
                    weaponSkin = a.value.Name + string.Empty;

            }
        }
        /// <summary>
        /// Builds a new Proto.HeroInfo on each read and appends args into its Pargs.
        /// </summary>
        public Proto.HeroInfo heroInfo
        {
            get
            {
                Proto.HeroInfo temp = new Proto.HeroInfo();
                temp.hero = hero; temp.skin = skin; temp.weapon = weapon; temp.weaponSkin = weaponSkin; temp.tower = tower;
                if (args != null)
                {
                    temp.Pargs.AddRange(args);
                }
                return temp;
            }
        }

        public HeroType Hero
        {
            get
            {
                return hero.ToHero();
            }
        }
    }
    public class RoleInfo : Proto.RoleInfo
    {
        public HeroType ID;
        public bool isLock;
        public int CurrentSkin;
        public long CurrentWeapon;
        public List<int> SkinInfo;
        public Dictionary<long, Weapon> WeaponInfo;
        public RoleInfo(Proto.RoleInfo ri)
        {
        }
        public RoleInfo()
        {
        }
        /// <summary>
        /// Wraps every account weapon in a Weapon, keyed by its ID. A repeated key throws.
        /// </summary>
        public RoleInfo(AllInfoProto.RoleInfo value)
        {
            ID = (HeroType)value.ID;
            isLock = value.IsLock;
            SkinInfo = value.SkinInfo;
            CurrentSkin = value.CurrentSkin;
            CurrentWeapon = value.CurrentWeapon;
            WeaponInfo = new Dictionary<long, Weapon>();
            foreach (var a in value.WeaponInfo)
            {
                WeaponInfo.Add(a.key, new Weapon(a.value));
            }
        }
        public Proto.RoleInfo roleInfo
        {
            get
            {
                return new Proto.RoleInfo();
            }
        }

        /// <summary>
        /// IDs that are not present are skipped rather than treated as errors.
        /// </summary>
        public void RemoveWeapon(List<long> list)
        {
            foreach (long id in list)
            {
                if (WeaponInfo.ContainsKey(id))
                    WeaponInfo.Remove(id);
            }
        }
        /// <summary>
        /// Adds exp to the stored weapon. An unknown weaponId throws KeyNotFoundException.
        /// </summary>
        public void UpgradeWeapon(long weaponId, int exp)
        {
            this.WeaponInfo[weaponId].Exp += exp;
        }
        /// <summary>
        /// Throws when the role or the skin name is unknown.
        /// </summary>
        public int GetSkinIndex(string skin)
        {
            return Data.RawRole[ID].SkinStringDic[skin];
        }
        /// <summary>
        /// Walks skin IDs upward from ID·1000 + 1, up to 100 of them, stopping at the first ID with
        /// no name or a blank name. For hero 3 it checks 3001, 3002 and so on. It returns true only
        /// when the name matches skin and that ID is in SkinInfo, and a skin past a gap in the IDs
        /// is never found.
        /// </summary>
        public bool IsContainsSkin(string skin)
        {
            int start = ((int)ID) * 1000;
            for (int i = 0; i < 100; i++)
            {
                string ret;
                if (!Data.SkinDic.TryGetValue(start + i + 1, out ret) || ret == null || ret.Trim() == string.Empty)
                    return false;
                if (ret == skin)
                {
                    if (SkinInfo.Contains(start + i + 1))
                        return true;
                    else return false;
                }
            }
            return false;
        }
    }
    public class HeroZip
    {
        public HeroType Hero;
        public int Skin;
        public long Weapon;
        public int WeaponSkin;
        public int Tower;
    }
    public class MsgPair
    {
        public byte[] Msg;
        public System.Net.IPEndPoint ip;
        public int From;
        public bool Track;
        public DateTime Time;
        public MsgPair() { }
        public MsgPair(byte[] msg, System.Net.IPEndPoint ip_)
        {
            Msg = msg;
            ip = ip_;
        }
        /// <summary>
        /// Copies only Msg and ip, both by reference. From, Track and Time keep their defaults.
        /// </summary>
        public MsgPair(MsgPair a)
        {
            Msg = a.Msg;
            ip = a.ip;
        }
    }
}
