/*
 * Groups a hero's multiplier stats, each a Property starting at 1. Only AimLineLenth and
 * StorageParam travel in Proto.PropertyParams, as integer percentages that the constructors and
 * Absorb divide by 100 and propertyParams multiplies back.
 */
using Newtonsoft.Json;

namespace Define
{
    public class PropertyParams
    {

        [JsonIgnore]
        public Property DmgParam = new Property(1);
        [JsonIgnore]
        public Property DmgedParam = new Property(1);
        [JsonIgnore]
        public Property HeadHitParam = new Property(1);
        public Property AimLineLenth = new Property(1);
        [JsonIgnore]
        public Property ReloadTime = new Property(1);
        [JsonIgnore]
        public Property HitrecoverTime = new Property(1);
        public Property StorageParam = new Property(1);
        [JsonIgnore]
        public Property SpeadModify = new Property(1);
        [JsonIgnore]
        public Property BulletSpeedParam = new Property(1);
        public PropertyParams(Proto.PropertyParams p)
        {
            // E.g. a proto value of 120 gives a multiplier of 1.2.
            AimLineLenth = new Property(p.AimLineLenth / (float)100);
            StorageParam = new Property(p.StorageParam / (float)100);
        }

        public PropertyParams(int a, int s)
        {
            AimLineLenth = new Property(a / (float)100);
            StorageParam = new Property(s / (float)100);
        }

        public PropertyParams()
        {

        }
        [JsonIgnore]
        public Proto.PropertyParams propertyParams { get {
                // The int cast truncates, so 1.234 is sent as 123.
                return new Proto.PropertyParams()
                {
                    AimLineLenth = (int)(AimLineLenth.Value * 100),
                    StorageParam = (int)(StorageParam.Value * 100),
                };
        } }

        /// <summary>
        /// A null message leaves both stats as they are.
        /// </summary>
        public void Absorb(Proto.PropertyParams p)
        {
            if (p!=null)
            {
                // Only Value is set, not BaseValue or the buffs, so a later buff Add or Remove on
                // these stats rebuilds from BaseValue and replaces the absorbed number.
                AimLineLenth.Value = p.AimLineLenth / (float)100;
                StorageParam.Value = p.StorageParam / (float)100;
            }
        }
    }
}
