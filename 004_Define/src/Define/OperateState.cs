/*
 * Decides which actions a hero may take from its active sub-buffs. Add files each buff into one of
 * ten maps chosen by its BuffEffect, with a flag taken from its main value, and Remove drops it
 * from that map. Each read-only property folds the live entries of one map into a yes or no,
 * pruning expired entries as it goes. An empty map allows the action.
 */
using System.Collections.Generic;

namespace Define
{
    public class OperateState
    {
        private Dictionary<Buff.SubBuff, bool> Stops = new Dictionary<Buff.SubBuff, bool>();
        private Dictionary<Buff.SubBuff, bool> Silences = new Dictionary<Buff.SubBuff, bool>();
        private Dictionary<Buff.SubBuff, bool> Disarms = new Dictionary<Buff.SubBuff, bool>();
        private Dictionary<Buff.SubBuff, bool> Locks = new Dictionary<Buff.SubBuff, bool>();
        private Dictionary<Buff.SubBuff, bool> HeadHit = new Dictionary<Buff.SubBuff, bool>();
        private Dictionary<Buff.SubBuff, bool> Stun = new Dictionary<Buff.SubBuff, bool>();
        private Dictionary<Buff.SubBuff, bool> Assist = new Dictionary<Buff.SubBuff, bool>();
        private Dictionary<Buff.SubBuff, bool> Absorb = new Dictionary<Buff.SubBuff, bool>();
        private Dictionary<Buff.SubBuff, bool> Dmg = new Dictionary<Buff.SubBuff, bool>();
        private Dictionary<Buff.SubBuff, bool> Mortal = new Dictionary<Buff.SubBuff, bool>();
        /// <summary>
        /// With And false the flags of live buffs are ORed starting from false, so one true flag
        /// allows the action; with And true they are ANDed starting from true, so one false flag
        /// forbids it. The time argument is handed on to each buff's IsTimeEnd.
        /// </summary>
        private bool Able(Dictionary<Buff.SubBuff, bool> Dic,float time=0,bool And=false) {
            if (Dic.Count==0)
            {
                return true;
            }
            // temp is a field shared by every property, so it is reset here at the start of each
            // fold.
            temp = And;
            // Expired buffs are gathered first and removed after the loop, because removing from
            // Dic while enumerating its keys would throw.
            List<Buff.SubBuff> toremove = new List<Buff.SubBuff>();
            foreach (var item in Dic.Keys)
            {
                if (!item.Base.IsTimeEnd(time) )
                {
                    if (And)
                    {
                        temp &= Dic[item];
                    }
                    else
                    {
                        temp |= Dic[item];
                    }
                }
                else
                {
                    toremove.Add(item);
                }

            }
            for (int i = 0; i < toremove.Count; i++)
            {
                // Remove finds the map again from the buff's BuffEffect, the same key Add used to
                // pick Dic.
                Remove(toremove[i]);
            }
            // If every entry just expired the map counts as empty and the action is allowed,
            // whatever temp holds.
            if (Dic.Count==0)
            {
                return true;
            }
            return temp;
        }
        private bool temp;
        /// <summary>
        /// Under OR, a single Stop buff whose main value is not 1 stores false and blocks moving;
        /// adding a second live Stop buff with value 1 makes Moveable true again.
        /// </summary>
        public bool Moveable { get { return Able(Stops); } }
        public bool Skillable { get { return Able(Silences); } }
        public bool Aimable { get { return Able(Disarms); } }
        public bool Swithable { get { return Able(Locks); } }
        /// <summary>
        /// Breakable and Damagedable fold with AND, so any live buff with a false flag blocks them,
        /// while the other properties need just one true flag.
        /// </summary>
        public bool Breakable { get { return Able(HeadHit,0,true);} }
        /// <summary>
        /// Stun alone passes 0.1 as the time argument to IsTimeEnd; the others pass 0.
        /// </summary>
        public bool IsNotStun { get { return Able(Stun,0.1f); } }
        public bool Assistable { get { return Able(Assist); } }
        public bool Absorbable { get { return Able(Absorb); } }
        public bool Damagedable { get { return Able(Dmg,0,true); } }
        public bool CanDie { get { return Able(Mortal); } }

        /// <summary>
        /// A buff already in its map is not added again, so its first stored flag stays; effects
        /// without a map here are ignored.
        /// </summary>
        public void Add(Buff.SubBuff buff)
        {
            switch (buff.data.BuffEffect)
            {
                case Buff.BuffEffect.Absorb:
                    if (!Absorb.ContainsKey(buff))
                    {
                        // The flag is true only when the main value is exactly 1.
                        Absorb.Add(buff, buff.data.MainValue.GetValue() == 1);
                    }
                    break;
                case Buff.BuffEffect.Assist:
                    if (!Assist.ContainsKey(buff))
                    {
                        Assist.Add(buff, buff.data.MainValue.GetValue() == 1);
                    }
                    break;
                case Buff.BuffEffect.Break:
                    if (!HeadHit.ContainsKey(buff))
                    {
                        HeadHit.Add(buff, buff.data.MainValue.GetValue() == 1);
                    }
                    break;
                case Buff.BuffEffect.Disarm:
                    if (!Disarms.ContainsKey(buff))
                    {
                        Disarms.Add(buff, buff.data.MainValue.GetValue() == 1);
                    }
                    break;
                case Buff.BuffEffect.Immortal:
                    if (!Mortal.ContainsKey(buff))
                    {
                        Mortal.Add(buff, buff.data.MainValue.GetValue() == 1);
                    }
                    break;
                case Buff.BuffEffect.Invincible:
                    if (!Dmg.ContainsKey(buff))
                    {
                        // Invincible buffs always store false, so under the AND fold in
                        // Damagedable any live one makes the hero undamageable.
                        Dmg.Add(buff, false);
                    }
                    break;
                case Buff.BuffEffect.Lock:
                    if (!Locks.ContainsKey(buff))
                    {
                        Locks.Add(buff, buff.data.MainValue.GetValue() == 1);
                    }
                    break;
                case Buff.BuffEffect.Silence:
                    if (!Silences.ContainsKey(buff))
                    {
                        Silences.Add(buff, buff.data.MainValue.GetValue() == 1);
                    }
                    break;
                case Buff.BuffEffect.Stop:
                    if (!Stops.ContainsKey(buff))
                    {
                        Stops.Add(buff, buff.data.MainValue.GetValue() == 1);
                    }
                    break;
                case Buff.BuffEffect.Stun:
                    if (!Stun.ContainsKey(buff))
                    {
                        Stun.Add(buff, buff.data.MainValue.GetValue() == 1);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Removing a buff that is not in its map does nothing, since Dictionary.Remove just
        /// returns false.
        /// </summary>
        public void Remove(Buff.SubBuff buff)
        {

            switch (buff.data.BuffEffect)
            {
                case Buff.BuffEffect.Absorb:
                    Absorb.Remove(buff);
                    break;
                case Buff.BuffEffect.Assist:
                    Assist.Remove(buff);
                    break;
                case Buff.BuffEffect.Break:
                    HeadHit.Remove(buff);
                    break;
                case Buff.BuffEffect.Disarm:
                    Disarms.Remove(buff);
                    break;
                case Buff.BuffEffect.Immortal:
                    Mortal.Remove(buff);
                    break;
                case Buff.BuffEffect.Invincible:
                    Dmg.Remove(buff);
                    break;
                case Buff.BuffEffect.Lock:
                    Locks.Remove(buff);
                    break;
                case Buff.BuffEffect.Silence:
                    Silences.Remove(buff);
                    break;
                case Buff.BuffEffect.Stop:
                    Stops.Remove(buff);
                    break;
                case Buff.BuffEffect.Stun:
                    Stun.Remove(buff);
                    break;
                default:
                    break;
            }        
        }
    }
}
