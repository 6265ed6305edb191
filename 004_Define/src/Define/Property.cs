/*
 * A numeric stat that buffs modify: BaseValue holds the unbuffed number and Value the result. Add
 * and Remove keep BuffDic, grouped by ParamMethod and keyed by sub-buff, and then call Update,
 * which rebuilds Value from BaseValue. Only Value is serialized; the base and the buff map are
 * JSON-ignored.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Define
{
    public class Property
    {
        [JsonIgnore]
        public float BaseValue;
        public float Value;
        [JsonIgnore]
        public Dictionary<Buff.ParamMethod, Dictionary<Buff.SubBuff,float>> BuffDic;
        public Property(float value = 1)
        {
            BaseValue = value;
            Value = value;
            BuffDic = new Dictionary<Buff.ParamMethod, Dictionary<Buff.SubBuff, float>>();
        }

        public Property()
        {
        }

        /// <summary>
        /// Value is rebuilt in a fixed order: BeforeAdd amounts are added, then Params factors
        /// multiply, then AfterAdd amounts are added. E.g. base 10, BeforeAdd +2, Params 1.5 and
        /// AfterAdd +1 give (10+2)*1.5+1 = 19.
        /// </summary>
        private void Update() {
            Value = BaseValue;
            List<Buff.SubBuff> toremove = new List<Buff.SubBuff>();
           if ( BuffDic.ContainsKey(Buff.ParamMethod.BeforeAdd))
            {
                foreach (var item in BuffDic[Buff.ParamMethod.BeforeAdd].Keys)
                {
                    // A buff with non-zero RemoveOnTriggle applies once: if not yet Used it counts
                    // in this pass and is marked Used, and either way it is dropped at the end, so
                    // later rebuilds leave it out.
                    if (item.data.RemoveOnTriggle != 0)
                    {
                        if (!item.Used)
                        {
                            Value += BuffDic[Buff.ParamMethod.BeforeAdd][item];
                            item.Used = true;
                        }
                        toremove.Add(item);
                        continue;
                    }
                    // Ended buffs contribute nothing and are pruned.
                    if (item.Base.IsEnd)
                    {
                        toremove.Add(item);
                        continue;
                    }
                    Value += BuffDic[Buff.ParamMethod.BeforeAdd][item];
                }
            }
            if (BuffDic.ContainsKey(Buff.ParamMethod.Params))
            {
                foreach (var item in BuffDic[Buff.ParamMethod.Params].Keys)
                {
                    if (item.data.RemoveOnTriggle != 0)
                    {
                        if (!item.Used)
                        {
                            Value *= BuffDic[Buff.ParamMethod.Params][item];
                            item.Used = true;
                        }
                        toremove.Add(item);
                        continue;
                    }
                    if (item.Base.IsEnd)
                    {
                        toremove.Add(item);
                        continue;
                    }
                    Value *= BuffDic[Buff.ParamMethod.Params][item];
                }
            }
            if (BuffDic.ContainsKey(Buff.ParamMethod.AfterAdd))
            {
                foreach (var item in BuffDic[Buff.ParamMethod.AfterAdd].Keys)
                {
                    if (item.data.RemoveOnTriggle != 0)
                    {
                        if (!item.Used)
                        {
                            Value += BuffDic[Buff.ParamMethod.AfterAdd][item];
                            item.Used = true;
                        }
                        toremove.Add(item);
                        continue;
                    }
                    if (item.Base.IsEnd)
                    {
                        toremove.Add(item);
                        continue;
                    }
                    Value += BuffDic[Buff.ParamMethod.AfterAdd][item];
                }
            }
            // Removal waits until all three passes finish, because the loops enumerate these same
            // dictionaries; each buff leaves the group named by its own ParamMethod.
            for (int i = 0; i < toremove.Count; i++)
            {
                BuffDic[toremove[i].data.ParamMethod].Remove(toremove[i]);
            }
        }
        public void Add(Buff.SubBuff buff) {
            var des = buff.data;
            if (!BuffDic.ContainsKey(des.ParamMethod))
            {
                BuffDic.Add(des.ParamMethod, new Dictionary<Buff.SubBuff, float>());
            }
            // Adding a buff that is already present replaces its amount with the current MainValue
            // rather than counting it twice.
            if (!BuffDic[des.ParamMethod].ContainsKey(buff))
            {
                BuffDic[des.ParamMethod].Add(buff, buff.MainValue);
            }
            else
            {
                BuffDic[des.ParamMethod][buff] = buff.MainValue;
            }
            Update();
        }

        /// <summary>
        /// The buff's ParamMethod group must already exist, or the dictionary indexer throws;
        /// Update then rebuilds Value without the buff.
        /// </summary>
        public void Remove(Buff.SubBuff buff) {
            BuffDic[buff.data.ParamMethod].Remove(buff);
            Update();
        }
        public float GetValue() {
            return Value;
        }
    }
}
