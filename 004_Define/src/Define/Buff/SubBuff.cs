/*
 * Binds one sub-buff row to its parent BaseBuff instance. It reads the parent's degree for
 * MainValue and the parent's manager for the manager type. TriggleEnd decides whether this piece
 * belongs to the way the parent ended, and BuffEffect is gated on that or on the parent still
 * being alive.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Define.Buff
{
    public class SubBuff
    {
        [JsonIgnore]
        public BaseBuff Base;    

        public string SubBuffID;

        [JsonIgnore]
        public SubBuffData data;

        [JsonIgnore]
        public Periodics Periodic;
        [JsonIgnore]
        public EtenalPeriodics EtenalPeriodics;
        [JsonIgnore]
        public bool Used;

        [JsonIgnore]
        public DateTime LastTriggle;

        public SubBuff(BaseBuff parent, SubBuffData data)
        {
            this.Base = parent;
            this.data = data;
            this.SubBuffID = this.data.SubBuff;
        }

        /// <summary>
        /// True for a Destroy or Remove sub-buff when the parent was killed only by a set, and for
        /// a TimeOut or Remove sub-buff when it ended only by timeout. If both flags are set it is
        /// false. Exact equality means combined-trigger values never match.
        /// </summary>
        public bool TriggleEnd
        {
            get
            {
                return (data.Triggle == BuffTriggle.Destroy || data.Triggle == BuffTriggle.Remove) && Base.DeadBySet && !Base.DeadByTimeout ||
                    ((data.Triggle == BuffTriggle.TimeOut || data.Triggle == BuffTriggle.Remove) && Base.DeadByTimeout && !Base.DeadBySet);
            }
        }

        /// <summary>
        /// Requires the parent to have a manager; a parent from the parameterless constructor has
        /// none.
        /// </summary>
        public BuffManagerType ManegerType
        {
            get
            {
                return Base.BM.Type;
            }
        }

        public int? PeriodicJump
        {
            get
            {
                return null;
            }
        }

        public float? EtenalPeriodicJump
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The table's main value at the parent's degree.
        /// </summary>
        [JsonIgnore]
        public float MainValue
        {
            get
            {
                return data.MainValue.GetValue(Base.Degree);
            }
        }

        /// <summary>
        /// Proceeds when a periodic jump is given, when this sub-buff matches the way the parent
        /// ended, or when the parent has not ended. When no changes were gathered it returns null
        /// rather than an empty list.
        /// </summary>
        public List<DataChange> BuffEffect(int TriggleCount,object obj,HpData hdata = null,int? periodicjump = null, float? etenalperiodicjump = null, bool opdead = false)
        {
            if (periodicjump != null || TriggleEnd || !Base.IsEnd)
            {
                List<DataChange> temp = new List<DataChange>();
                if (temp.Count == 0)
                {
                    return null;
                }
                return temp;
            }
            return null;
        }
    }
}
