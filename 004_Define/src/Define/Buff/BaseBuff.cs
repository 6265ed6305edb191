/*
 * Represents one live buff owned by a BuffManager. The constructor looks up its definition in
 * BuffsData.Buffs by ID, copies the max degree and the lifetime for its degree, stamps the start
 * time, and creates a SubBuff for every sub-buff row, grouped by trigger. The manager asks IsEnd
 * or IsTimeEnd whether to drop it, calls UniqCompete when the same unique buff arrives again, and
 * collects OnStart's changes when it is added. A LifeTime of -1 means the buff never times out.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Define.Buff
{
    public class BaseBuff
    {
        [JsonIgnore]
        public BuffManager BM;
        [JsonIgnore]
        public Shero Creator;
        public string BuffID;
        [JsonIgnore]
        public bool Degree_able;
        [JsonIgnore]
        public int Degree;
        [JsonIgnore]
        public int MaxDegree;
        [JsonIgnore]
        public BuffData Data;
        /// <summary>
        /// Set by BuffManager.Remove, so a removed buff reads as ended to anything still holding
        /// it.
        /// </summary>
        [JsonIgnore]
        public bool DeadBySet;
        /// <summary>
        /// Recomputed on every IsEnd or IsTimeEnd read; BuffManager.Clean relies on that refresh.
        /// </summary>
        [JsonIgnore]
        public bool DeadByTimeout;
        [JsonIgnore]
        public float LifeTime;
        [JsonIgnore]
        public DateTime StartTime;
        [JsonIgnore]
        public int Count;
        [JsonIgnore]
        private List<DataChange> temp;

        public float CreateRef = 1;
        public Dictionary<BuffTriggle, List<SubBuff>> SubBuffDic;

        public BaseBuff()
        { 
        
        }

        /// <summary>
        /// Name must be a key in BuffsData.Buffs, or the dictionary indexer throws. The entry's
        /// Time must also be set, because BuffData.Transform yields null for an empty cell.
        /// </summary>
        public BaseBuff(string Name, Shero from, BuffManager bm, int degree = 1,float cref = 1)
        {
            this.BM = bm;
            this.Creator = from;
            this.BuffID = Name;
            this.Data = BuffsData.Buffs[Name];
            this.Degree = degree;
            MaxDegree = this.Data.MaxDegree;
            LifeTime = this.Data.Time.GetValue(Degree);
            StartTime = XTime.Now;
            CreateRef = cref;
            SubBuffDic = new Dictionary<BuffTriggle, List<SubBuff>>();
            foreach (BuffTriggle key in this.Data.SubDic.Keys)
            {
                if (!SubBuffDic.ContainsKey(key))
                {
                    SubBuffDic.Add(key, new List<SubBuff>());
                }
                for (int i = 0; i < this.Data.SubDic[key].Count; i++)
                {
                    SubBuffDic[key].Add(new SubBuff(this, this.Data.SubDic[key][i]));
                }
            }
        }
        /// <summary>
        /// True when the buff has no periodic sub-buffs. Otherwise it is true only if every
        /// periodic sub-buff reports dead, and an empty periodic list also gives true.
        /// </summary>
        [JsonIgnore]
        public bool PeriodicDead
        {
            get
            {
                if (SubBuffDic.ContainsKey(BuffTriggle.Periodic))
                {
                    bool dead = true;
                    for (int i = 0; i < SubBuffDic[BuffTriggle.Periodic].Count; i++)
                    {
                        dead &= SubBuffDic[BuffTriggle.Periodic][i].Periodic.IsDead;
                    }
                    return dead;
                }
                return true;
            }
        }

        [JsonIgnore]
        public bool IsEnd
        {
            get
            {
                DeadByTimeout = RestTime != -1 && RestTime == 0 && PeriodicDead;
                return DeadByTimeout || DeadBySet;
            }
        }

        /// <summary>
        /// Like IsEnd, but the buff also counts as timed out once its rest time is at or below the
        /// given time. For example, a rest time of 0.3 with a time of 0.5 ends it. A lifetime of -1
        /// never times out.
        /// </summary>
        public bool IsTimeEnd(float time)
        {
            DeadByTimeout = RestTime != -1 && RestTime <= time && PeriodicDead;
            return DeadByTimeout || DeadBySet;
        }

        /// <summary>
        /// Elapsed milliseconds are truncated to an int before dividing by 1000. With LifeTime 5
        /// and 1234.9 ms elapsed, that is 1.234 s, leaving 3.766; the result is clamped at 0.
        /// </summary>
        public float RestTime
        {
            get 
            {
                if (LifeTime == -1)
                {
                    return -1;
                }
                return Math.Max(0, LifeTime - (int)(XTime.Now - StartTime).TotalMilliseconds / 1000f);
            }
        }

        /// <summary>
        /// A MaxDegree of -1 means no cap; otherwise the degree is capped, so Max 3, Degree 2 and
        /// Num 2 give 3. The lifetime is reread for the new degree, and Refresh restarts the clock.
        /// </summary>
        public void AddDegree(int Num,bool Refresh)
        {
            this.Degree = MaxDegree == -1 ? Degree + Num : Math.Min(MaxDegree, Degree + Num);
            LifeTime = this.Data.Time.GetValue(Degree);
            if (Refresh)
            {
                StartTime = XTime.Now;
            }
        }

        /// <summary>
        /// The other buff's degree is used only in Add mode. Refresh keeps the current degree, and
        /// RefreshtoMax raises it to the max only when a finite max exists. Modes not listed here
        /// change nothing.
        /// </summary>
        public void UniqCompete(BaseBuff other)
        {
            switch (this.Data.BuffCompete)
            {
                case BuffCompete.Refresh:
                    StartTime = XTime.Now;
                    break;
                case BuffCompete.RefreshtoMax:
                    if (MaxDegree != -1)
                    {
                        this.Degree = MaxDegree;
                    }
                    StartTime = XTime.Now;
                    break;
                case BuffCompete.Add:
                    AddDegree(other.Degree, true);
                    break;
            }

        }

        public List<DataChange> On(BuffTriggle situation, int TriggleCount, object obj, HpData hpdata = null, bool dead = false)
        {
            temp = new List<DataChange>();
            return temp.Distinct().ToList();
        }

        /// <summary>
        /// Collects the changes from sub-buffs stored under the exact Start key, with a trigger
        /// count of 1. Distinct drops duplicates by DataChange equality.
        /// </summary>
        public List<DataChange> OnStart()
        {
            temp = new List<DataChange>();
            if (SubBuffDic.ContainsKey(BuffTriggle.Start))
            {
                List<SubBuff> List = SubBuffDic[BuffTriggle.Start];
                for (int i = 0; i < List.Count; i++)
                {
                    temp.AddRange_(List[i].BuffEffect(1,null));
                }
            }
            return temp.Distinct().ToList();
        }
    }
}
