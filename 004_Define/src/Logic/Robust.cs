/*
 * Weapon steadiness for a hero: Stability and RecoverTime set how wide aim spread grows from
 * recent movement, clamped between MinAngle and MaxAngle. Stability acts as a percentage, where
 * 100 removes movement spread and 0 allows the full 30. Proto carries Stability as an int and
 * RecoverTime in hundredths.
 */
using System;
using System.Linq;
using Define;
using Newtonsoft.Json;
namespace Logic
{
    public class Robust
    {
        public const float MaxAngle = 30;
        [JsonIgnore]
        public Shero Hero;
        public Property Stability;
        public Property RecoverTime;
        public float MinAngle;
        public int MaxLength;
        public Robust(Shero hero,float s,float r,float min) {
            Hero = hero;
            Stability = new Property(s);
            RecoverTime = new Property(r);
            MinAngle = min;
            // MaxLength is the role's move speed times its RobustTime, scaled by 10000 and
            // truncated.
            MaxLength = (int)(Data.RawRole[hero.type].BodyInfo.MoveSpeed * Data.RawRole[hero.type].WeaponInfo.RobustTime * 10000);
        }

        public Robust(Proto.Robust r)
        {
            Stability = new Property(r.Stability);
            RecoverTime = new Property(r.RecoverTime/(float)100);
        }

        public Robust(int s,int r)
        {
            Stability = new Property(s);
            RecoverTime = new Property(r / (float)100);
        }

        [JsonIgnore]
        public float CurrentAngle { get {
                // Needs Hero and its battle tower, which only the hero constructor sets; t is
                // RecoverTime in hundredths, passed to the tower's DistanceofLast.
                var t = (int)((RecoverTime.GetValue() * 100));
                float ro = (100-Stability.GetValue())*MaxAngle/100;
                var l = Hero.battle.tower.DistanceofLast(t);
                // E.g. Stability 40 gives ro = 60*30/100 = 18, and a distance of half MaxLength
                // gives 9 before the clamp to MinAngle and 30.
                return (float)Math.Min(Math.Max(l * ro / MaxLength, MinAngle), MaxAngle);
            } }

        public float AngleofDis(int dis,HeroType type) {
            float ro = (100 - Stability.GetValue()) * MaxAngle / 100;
            // Same spread formula for a given distance and type, with the length worked out from
            // that type's role data rather than read from MaxLength.
            return (float)Math.Min(Math.Max(dis*ro/((int)(Data.RawRole[type].BodyInfo.MoveSpeed*Data.RawRole[type].WeaponInfo.RobustTime * 100)), MinAngle), MaxAngle);
        }

        public Proto.Robust robust { get {
                return new Proto.Robust
                {
                    Stability = (int)(Stability.Value),
                    RecoverTime = (int)(RecoverTime.Value * 100)
                };
        } }

        public void Absorb(Proto.Robust r)
        {
            if (r != null)
            {
                // Values are set directly, so later buff changes on these stats rebuild from
                // BaseValue and replace them.
                Stability.Value = r.Stability;
                RecoverTime.Value = r.RecoverTime / (float)100;
            }
        }
    }
}
