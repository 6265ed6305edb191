/*
 * Keeps one owner's active buffs in three views. AllBuff holds them in insertion order, Uniqbuffs
 * holds non-Indie buffs by ID, and BuffDic lists each buff under every trigger key its definition
 * has. Add applies the definition's compete mode to insert, merge or cancel; Remove takes a buff
 * out of all three views and marks it DeadBySet. Clean finds ended buffs, gathers their destroy,
 * timeout and remove changes, and then removes them. The two subclasses fix whose battle and hero
 * the buffs read from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Logic;
using Newtonsoft.Json;

namespace Define.Buff
{
    public class BuffManager
    {
        [JsonIgnore]
        public BuffManagerType Type;
        [JsonIgnore]
        private List<DataChange> temp;

        public List<BaseBuff> AllBuff = new List<BaseBuff>();
        /// <summary>
        /// Holds at most one instance per ID, and only for buffs whose compete mode is not Indie.
        /// </summary>
        public Dictionary<string, BaseBuff> Uniqbuffs = new Dictionary<string, BaseBuff>();
        private Dictionary<BuffTriggle, List<BaseBuff>> buffDic = new Dictionary<BuffTriggle, List<BaseBuff>>();

        /// <summary>
        /// Non-null only while Clean is running.
        /// </summary>
        public List<BaseBuff> RemoveList;

        public BuffManager()
        { 
        
        }

        /// <summary>
        /// The side the buffs live on: the hero's battle for a hero manager, the player's own for a
        /// player manager.
        /// </summary>
        [JsonIgnore]
        public BattleInfo BattleInfo
        {
            // A plain BuffManager, being neither subtype, gets null here, and then Hero and
            // CurrentHero throw.
            get
            {
                return this is HeroBuffManager h ? h.Hero_.battle : (this as PlayerBuffManager)?.BattleInfo_;
            }
        }

        [JsonIgnore]
        public List<Shero> Hero
        {
            get
            {
                return BattleInfo.herolist;
            }
        }

        public Shero CurrentHero
        {
            get
            {
                return BattleInfo.Current;
            }
        }

        /// <summary>
        /// A hero manager reads its own hero's params. A player manager reads the battle's active
        /// hero's params, so the result follows currenthero.
        /// </summary>
        public PropertyParams Params
        {
            get
            {
                return this is HeroBuffManager h ? h.Hero_.Params : CurrentHero.Params;
            }
        }

        /// <summary>
        /// Matches by substring, so asking for "Burn" also finds an ID "Burn_2". Remove(string)
        /// matches exact IDs only, so TryRemove with a partial name can find a buff yet remove
        /// nothing.
        /// </summary>
        public bool IsBuffExist(string contain)
        {
            for (int i = 0; i < AllBuff.Count; i++)
            {
                if (AllBuff[i].BuffID.Contains(contain)) { return true; }
            }
            return false;
        }

        public Dictionary<BuffTriggle, List<BaseBuff>> BuffDic
        {
            get
            {
                return buffDic;
            }
            set
            {
                buffDic = value;
            }
        }

        /// <summary>
        /// Indie buffs are always added as separate instances. If a unique buff with this ID
        /// already exists, Cancel removes it and returns no changes, and any other mode merges into
        /// the existing buff and returns its start changes; the new instance is not kept in either
        /// case. A first unique buff in RefreshtoMax mode with a finite max starts at that max
        /// degree.
        /// </summary>
        public List<DataChange> Add(BaseBuff buff)
        {
            BuffData data = BuffsData.Buffs[buff.BuffID];
            if (data.BuffCompete == BuffCompete.Indie)
            {
                AddBuff(buff, data);
            }
            else
            {
                if (Uniqbuffs.ContainsKey(data.BuffID))
                {
                    if (data.BuffCompete == BuffCompete.Cancel)
                    {
                        Remove(Uniqbuffs[data.BuffID]);
                        return new List<DataChange>();
                    }
                    else
                    {
                        Uniqbuffs[data.BuffID].UniqCompete(buff);
                        return Uniqbuffs[data.BuffID].OnStart();
                    }
                }
                else
                {
                    if (data.BuffCompete == BuffCompete.RefreshtoMax && data.MaxDegree != -1)
                    {
                        buff.Degree = data.MaxDegree;
                    }
                    Uniqbuffs.Add(buff.BuffID, buff);
                    AddBuff(buff, data);
                }
            }
            return buff.OnStart();
        }
        /// <summary>
        /// Creates a trigger list on first use and adds the buff once to each list for its
        /// definition's keys.
        /// </summary>
        private void AddBuff(BaseBuff buff, BuffData data)
        {
            AllBuff.Add(buff);
            foreach (BuffTriggle key in data.SubDic.Keys)
            {
                if (!BuffDic.ContainsKey(key))
                {
                    BuffDic.Add(key, new List<BaseBuff>());
                }
                BuffDic[key].Add(buff);
            }
        }

        /// <summary>
        /// Marks the buff dead before unlinking it, so holders see IsEnd as true. The keys come
        /// from the same definition AddBuff used, so their lists exist for any buff added through
        /// this manager.
        /// </summary>
        public void Remove(BaseBuff buff)
        {
            buff.DeadBySet = true;
            BuffData data = BuffsData.Buffs[buff.BuffID];
            if (Uniqbuffs.ContainsKey(buff.BuffID))
            {
                Uniqbuffs.Remove(buff.BuffID);
            }
            AllBuff.Remove(buff);
            foreach (BuffTriggle key in data.SubDic.Keys)
            {
                BuffDic[key].Remove(buff);
            }
        }

        public void TryRemove(string BuffName)
        {
            if (IsBuffExist(BuffName))
            {
                Remove(BuffName);
            }
        }

        /// <summary>
        /// Matches are collected first and removed afterwards, because Remove edits AllBuff and
        /// removing during the scan would skip entries.
        /// </summary>
        public void Remove(string BuffName)
        {
            if (Uniqbuffs.ContainsKey(BuffName))
            {
                Remove(Uniqbuffs[BuffName]);
            }
            else
            {
                List<BaseBuff> removelist = new List<BaseBuff>();
                for (int i = 0; i < AllBuff.Count; i++)
                {
                    if (AllBuff[i].BuffID == BuffName)
                    {
                        removelist.Add(AllBuff[i]);
                    }
                }
                for (int i = 0; i < removelist.Count; i++)
                {
                    Remove(removelist[i]);
                }
            }
        }

        /// <summary>
        /// The argument order differs from BaseBuff's constructor (Cref before degree), and the
        /// call swaps them back into place.
        /// </summary>
        public List<DataChange> Add(string BuffID, Shero from, int Cref = 1,int degree = 1)
        {
            BaseBuff buff = new BaseBuff(BuffID, from, this, degree,Cref);
            return Add(buff);
        }

        /// <summary>
        /// The level becomes the degree, and any start changes from Add are discarded.
        /// </summary>
        public void AddWeaponProperty(string BuffID, Shero from,int Level)
        {
            Add(new BaseBuff(BuffID, from, this, Level, 1));
        }

        /// <summary>
        /// Reading IsEnd refreshes DeadByTimeout before the flags are checked. When both flags are
        /// set, only Destroy fires, not TimeOut; Remove fires for every ended buff. Removal happens
        /// in a second pass because Remove edits AllBuff.
        /// </summary>
        public List<DataChange> Clean()
        {
            temp = new List<DataChange>();
            RemoveList = new List<BaseBuff>();
            for (int i = 0; i < AllBuff.Count; i++)
            {
                if (AllBuff[i].IsEnd)
                {
                    if (AllBuff[i].DeadBySet)
                    {
                        temp.AddRange_(AllBuff[i].On(BuffTriggle.Destroy, 1, null));
                    }
                    else if (AllBuff[i].DeadByTimeout)
                    {
                        temp.AddRange_(AllBuff[i].On(BuffTriggle.TimeOut, 1, null));
                    }
                    temp.AddRange_(AllBuff[i].On(BuffTriggle.Remove, 1, null));
                    RemoveList.Add(AllBuff[i]);
                }
            }
            for(int i = 0; i < RemoveList.Count; i ++)
            {
                Remove(RemoveList[i]);
            }
            RemoveList = null;
            return temp.Distinct().ToList();
        }

        /// <summary>
        /// Only buffs filed under exactly this trigger key are asked. Changes repeated across buffs
        /// are merged by Distinct.
        /// </summary>
        public List<DataChange> On(BuffTriggle situation, int TriggleCount, object obj = null, HpData result = null, bool dead = false)
        {
            temp = new List<DataChange>();
            if (BuffDic.ContainsKey(situation))
            {
                for (int i = 0; i < BuffDic[situation].Count; i++)
                {
                    temp.AddRange_(BuffDic[situation][i].On(situation, TriggleCount, obj, result, dead));
                }
            }
            return temp.Distinct().ToList();
        }
    }

    /// <summary>
    /// Binds the manager to one hero. BattleInfo is then that hero's battle, and Params is that
    /// hero's own params.
    /// </summary>
    public class HeroBuffManager : BuffManager
    {
        [JsonIgnore]
        public Shero Hero_;
        public HeroBuffManager(Shero hero)
        {
            Hero_ = hero;
            Type = BuffManagerType.Hero;
        }

    }

    /// <summary>
    /// Binds the manager to a whole side. BattleInfo is the given battle, and Params follows its
    /// active hero.
    /// </summary>
    public class PlayerBuffManager : BuffManager
    {
        [JsonIgnore]
        public BattleInfo BattleInfo_;
        public PlayerBuffManager(BattleInfo battle)
        {
            BattleInfo_ = battle;
            this.Type = BuffManagerType.Palyer;
        }
    }
}
