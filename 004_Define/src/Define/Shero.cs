/*
 * A hero's live combat state: HP, bullets, shield, weapon steadiness and multiplier stats, plus
 * JSON-ignored runtime parts such as its buff manager and operate state. Constructors build it
 * from a proto message, from a compressed hero record, or fresh for battle from role data and
 * fame. shero and Absorb convert to and from Proto.Shero, and the ShouldSerialize methods let
 * Json.NET write type, SkillCost, MaxHP and MaxBullet only while FirstSerialize is true.
 */
using System;
using Logic;
using Newtonsoft.Json;

namespace Define
{
    public class Shero
    {
        [JsonIgnore]
        public int Index;
        public Shield Shield;
        public int Bullet;
        [JsonIgnore]
        public Buff.HeroBuffManager BuffManager;
        [JsonIgnore]
        public OperateState OperateState;
        public HeroType type;
        public int SkillCost;
        [JsonIgnore]
        public Property WeaponAtk;
        [JsonIgnore]
        public Property MaxBullet;
        [JsonIgnore]
        public Property TowerV;
        [JsonIgnore]
        public Property TowerA;
        public Robust Robust;
        [JsonIgnore]
        public BattleInfo battle;
        public int MaxHP;
        public int HP_ = 1;
        public PropertyParams Params = new PropertyParams();
        [JsonIgnore]
        public bool FirstSerialize =true;
        /// <summary>
        /// MaxHP, MaxBullet and the runtime parts stay unset here; with a null message HP_ keeps
        /// its default of 1.
        /// </summary>
        public Shero(Proto.Shero s)
        {
            if (s!=null)
            {
                HP_ = s.HP_;
                Bullet = s.Bullet;
                type = (HeroType)s.type;
                SkillCost = s.SkillCost;
                Params = new PropertyParams(s.Params);
                Shield = new Shield(s.Shield);
                Robust = new Robust(s.Robust);
            }
        }
        public Shero(Zip.Hero s)
        {
            HP_ = s.HP;
            MaxHP = HP_;
            Bullet = s.Bullet;
            // The record's bullet count is both the starting ammo and the base of the MaxBullet
            // property.
            MaxBullet = new Property(Bullet);
            type = (HeroType)s.Type;
            // SkillCost comes from the role's skill data, not from the record.
            SkillCost = (int)Data.RawRole[type].Skill.SkillCost;
            Params = new PropertyParams(s.AimLineLenth,s.StorageParam);
            Shield = new Define.Shield();
            Robust = new Robust(s.Stability, s.RecoverTime);
        }
        public Shero() { }

        /// <summary>
        /// Json.NET calls a method named ShouldSerialize plus a member name to decide whether to
        /// write that member.
        /// </summary>
        public bool ShouldSerializetype()
        {
            return FirstSerialize;
        }
        public bool ShouldSerializeSkillCost()
        {
            return FirstSerialize;
        }
        public bool ShouldSerializeMaxHP()
        {
            return FirstSerialize;
        }
        public bool ShouldSerializeMaxBullet()
        {
            return FirstSerialize;
        }

        public Shero(int index, Proto.Hero info, int fame, BattleInfo bi = null)
        {
            battle = bi;
            var raw = Data.RawRole[(HeroType)info.Type];

            type = (HeroType)info.Type;
            Index = index;
            SkillCost = (int)raw.Skill.SkillCost;
            // Max HP is scaled by the fame bonus; the hero starts at full HP.
            MaxHP = (int)(raw.BodyInfo.Hp*Fame.GetFromFame(fame).HPAdd);
            Bullet = (int)raw.BulletInfo.MaxBullet;
            HP_ = MaxHP;
            Shield = new Shield();
            // Robust reads this hero's type to size its movement range, so type must be set before
            // this line.
            Robust = new Robust(this, raw.WeaponInfo.Robust, raw.WeaponInfo.RobustTime, raw.WeaponInfo.MinAngle);
        }

        [JsonIgnore]
        public int HP {
            get {
                return HP_;
            }

            set { HP_ = value; }
        }

        [JsonIgnore]
        public float HPP { get {
                // Fraction of max HP left, e.g. 30 of 120 gives 0.25.
                return (float)(HP_) / MaxHP;
            } }

        public Proto.Shero shero { get {
                Proto.Shero s = new Proto.Shero()
                {
                    HP_ = HP_,
                    Bullet = Bullet,
                    type =(int)type,
                    SkillCost = SkillCost,
                };
                // Params and Shield are written as null when they are missing.
                s.Params = Params == null ? null : Params.propertyParams;
                s.Shield = Shield==null ? null : Shield.shield;
                s.Robust = Robust.robust;

                return s;
            }
        }

        /// <summary>
        /// Overwrites HP and ammo and lets Params, Shield and Robust take their own parts of the
        /// message.
        /// </summary>
        public void Absorb(Proto.Shero shero,byte[] time)
        {
            HP_ = shero.HP_;
            Bullet = shero.Bullet;
            Params.Absorb(shero.Params);
            Shield.Absorb(shero.Shield);
            Robust.Absorb(shero.Robust);
        }
    }
}
