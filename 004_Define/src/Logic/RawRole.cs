/*
 * Role data for one hero type: body, weapon, bullet, skill, collider and state-machine records
 * plus skin lookups. The nested Bullet class parses pipe-separated strings from the raw bullet row
 * into per-level arrays and answers, for a charge time or charge level, the storage level, damage
 * multiplier, bullet speed and on-hit debuff. ColliderInfo turns the collider row's vector strings
 * into Vec2 values and picks a bullet size by level. Most level lookups past the end of an array
 * fall back to its last entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Define;
namespace Logic
{
    public class RawRole
    {
        public HeroType RoleName;
        public Data_RawRole_Body BodyInfo;
        public Data_RawRole_Weapon WeaponInfo;
        public Bullet BulletInfo;
        public Data_RawRole_Skill Skill;
        public ColliderInfo Colliders;
        public Data_RawRole_StateMechine stateMechine;
        public List<int> SkinSet = new List<int>();
        public Dictionary<string, int> SkinStringDic = new Dictionary<string, int>();
        public Dictionary<int, string> SkinIntDic = new Dictionary<int, string>();
        /// <summary>
        /// StorageSet holds charge-time thresholds parsed from StorageTime; DmgSet, SpeedSet and
        /// the debuff arrays hold one entry per level, and hitpartset one factor per hit part.
        /// </summary>
        public class Bullet
        {
            public HeroType RoleName;
            public BulletHit BHtype;
            public float MaxBullet;
            public float BulletBodyDmgAS;    // 子弹身体部分伤害蓄力倍率
            public float BulletDmgASMaxTime;      // 蓄力最大时间
            public float BulletHeadDamage;                        // 子弹头部伤害

            public float[] StorageSet;
            public float[] hitpartset;
            public float[] DmgSet;
            public float[] SpeedSet;
            public string[] DebuffOnHitHead;
            public string[] DebuffOnHitBody;
            public string[] DebuffOnHit;
            public string[] DebuffAfterHit;
            public string[] DebuffOnSkillHit;
            public float BulletGravity;
            public Bullet(Data_RawRole_Bullet Raw)
            {
                RoleName = Raw.RoleName;
                MaxBullet = Raw.MaxBullet;
                BHtype = Raw.BBHitType;
                BulletBodyDmgAS = Raw.BulletBodyDmgAS;
                BulletDmgASMaxTime = Raw.BulletDmgASMaxTime;
                BulletHeadDamage = Raw.BulletHeadDamage;
                BulletGravity = Raw.BulletGravity;
                // With "ByValue" StorageSet stays null, so StorageLevel returns -1 and DmgParam
                // uses its continuous charge formula.
                if (Raw.StorageTime != "ByValue")
                {
                    StorageSet = Data.GetFloats(Raw.StorageTime, '|');
                }

                hitpartset = Data.GetFloats(Raw.BulletHitPart, '|');
                DmgSet = Data.GetFloats(Raw.BulletBodyDmg, '|');
                SpeedSet = Data.GetFloats(Raw.BulletSpeed, '|');
                // An empty debuff string leaves its array null, and GetBuff then returns an empty
                // string for that trigger.
                if (Raw.DebuffOnHitHead != string.Empty)
                {
                    DebuffOnHitHead = Raw.DebuffOnHitHead.Split('|');
                }
                if (Raw.DebuffOnHitBody != string.Empty)
                {
                    DebuffOnHitBody = Raw.DebuffOnHitBody.Split('|');
                }
                if (Raw.DebuffOnHit != string.Empty)
                {
                    DebuffOnHit = Raw.DebuffOnHit.Split('|');
                }
                if (Raw.DebuffAfterHit != string.Empty)
                {
                    DebuffAfterHit = Raw.DebuffAfterHit.Split('|');
                }
                if (Raw.DebuffOnSkillHit != string.Empty)
                {
                    DebuffOnSkillHit = Raw.DebuffOnSkillHit.Split('|');
                }
            }
            /// <summary>
            /// Scans thresholds from the last one backwards and returns the index of the first that
            /// time reaches; with thresholds 0|0.5|1 and time 0.7 it returns 1. A time below every
            /// threshold gives 0, and a null set gives -1.
            /// </summary>
            public int StorageLevel(float time) {
                if (StorageSet == null)
                {
                    return -1;
                }
                for (int i = 0; i < StorageSet.Length; i++)
                {
                    if (time >= StorageSet[StorageSet.Length - 1 - i])
                    {
                        return StorageSet.Length - 1 - i;
                    };
                }
                return 0;
            }
            /// <summary>
            /// At level -1 body damage grows linearly with charge time up to BulletDmgASMaxTime:
            /// with rate 2, a cap of 1 s and 1.5 s held, 1*2+1 = 3. Otherwise truelevel, not the
            /// computed level, indexes DmgSet, clamped to its last entry. Either way the result is
            /// then scaled by the hit part's factor.
            /// </summary>
            public float DmgParam(int hitpart, float storagetime,int truelevel)
            {

                int level = StorageLevel(storagetime);
                float rawValue = 1;
                if (level == -1)
                {
                    rawValue = Math.Min(storagetime, BulletDmgASMaxTime) * BulletBodyDmgAS + 1;
                }
                else if (truelevel >= DmgSet.Length)
                {
                    rawValue = DmgSet.Last();
                }
                else
                {
                    rawValue = DmgSet[truelevel];
                }

                //为级差倍率加上基础倍率
                rawValue *= hitpartset[hitpart];
                return rawValue;
            }
            /// <summary>
            /// Level -1 uses the first speed, and levels past the end use the last.
            /// </summary>
            public float GetSpeed(int level) {
                if (level == -1)
                {
                    return SpeedSet[0];
                }
                if (level > SpeedSet.Length - 1)
                {
                    return SpeedSet[SpeedSet.Length - 1];
                }
                return SpeedSet[level];
            }
            /// <summary>
            /// Picks the speed for the storage level reached by this charge time.
            /// </summary>
            public float GetSpeed(float time) {
                return GetSpeed(StorageLevel(time));
            }
            /// <summary>
            /// Qigong counts as fully charged after BulletDmgASMaxTime, other roles after their
            /// last threshold; roles without thresholds never do.
            /// </summary>
            public bool FullStorage(float time)
            {
                if (StorageSet == null)
                {
                    return false;
                }
                if (RoleName == HeroType.Qigong)
{
                    return time > BulletDmgASMaxTime;
                }
                return time > StorageSet.Last();
            }
            /// <summary>
            /// Picks the debuff list for the trigger; a list the constructor left null gives an
            /// empty string, and a level past its end gives its last entry.
            /// </summary>
            public string GetBuff(BDTriggle triggle,int level) {
                string[] set = new string[0];
                switch (triggle)
                {
                    case BDTriggle.HitHead:
                        set = DebuffOnHitHead;
                        break;
                    case BDTriggle.HitBody:
                        set = DebuffOnHitBody;
                        break;
                    case BDTriggle.Hit:
                        set = DebuffOnHit;
                        break;
                    // This case matches only the combined After | Hit value, not After or Hit
                    // alone.
                    case BDTriggle.After | BDTriggle.Hit:
                        set = DebuffAfterHit;
                        break;
                    case BDTriggle.SkillHit:
                        set = DebuffOnSkillHit;
                        break;
                    default:
                        break;
                }
                if (set == null)
                {
                    return string.Empty;
                }
                if (set.Length > level)
                {
                    return set[level];
                }
                return set.Last();
            }
        }

        public class ColliderInfo
        {
            public HeroType RoleName;
            public Vec2 HeadCenter;
            public Vec2 HeadSize;
            public Vec2 BodyCenter;
            public Vec2 BodySize;
            public Vec2 CircleCenter;
            public float CircleRadius;
            public float LengthMid;
            public float LengthUp;
            public float LengthDown;
            public float StartLenth;
            public Vec2[] BulletSize;
            public float AngleMid;
            public float AngleUp;
            public float AngleDown;

            public static ColliderInfo FromData(Data_RawRole_Collider col)
            {
                // BulletSize holds one Vec2 per level, separated by '|' and each parsed by GetV2.
                var t_s = col.BulletSize.Split('|');
                List<Vec2> tt = new List<Vec2>();
                for (int i = 0; i < t_s.Length; i++)
                {
                    tt.Add(t_s[i].GetV2());
                }

                return new ColliderInfo()
                {
                    RoleName = col.RoleName,
                    HeadCenter = col.HeadCenter.GetV2(),
                    HeadSize = col.HeadSize.GetV2(),
                    BodyCenter = col.BodyCenter.GetV2(),
                    BodySize = col.BodySize.GetV2(),
                    CircleCenter = col.CircleCenter.GetV2(),
                    BulletSize = tt.ToArray(),
                    CircleRadius = col.CircleRadius,
                    LengthMid = col.LengthMid,
                    LengthUp = col.LengthUp,
                    LengthDown = col.LengthDown,
                    StartLenth = col.StartLenth,
                    AngleMid = col.AngleMid,
                    AngleUp = col.AngleUp,
                    AngleDown = col.AngleDown
                };
            }
            /// <summary>
            /// Levels past the end reuse the last size.
            /// </summary>
            public Vec2 GetBulletSize(int level) {
                if (level>=BulletSize.Length)
                {
                    return BulletSize.Last();
                }
                return BulletSize[level];
            }
        }
    }
}
