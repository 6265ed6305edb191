/*
 * Holds the static buff definitions by ID and the parsers that build them from table rows.
 * BuffData gathers its sub-buff rows, named by the ID plus "_Sub" and a number, grouped by
 * trigger. DegreeValue turns a cell into per-degree numbers or string groups, and SubBuffData
 * parses a single sub-buff row. Buffs must be filled before any BaseBuff is constructed, since
 * that constructor indexes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Define.Buff
{
    public class BuffsData
    {
        /// <summary>
        /// Static and shared by every manager, keyed by BuffID.
        /// </summary>
        public static Dictionary<string, BuffData> Buffs;
    }

    public class BuffData
    {
        public string BuffID;
        public bool DisPlay;
        public int MaxDegree;
        public BuffCompete BuffCompete;
        public DegreeValue Time;

        public Dictionary<BuffTriggle, List<SubBuffData>> SubDic;


        /// <summary>
        /// DisPlay is true only for the exact string "1". Sub-buffs are looked up as _Sub1, _Sub2
        /// and so on, stopping at the first missing number or after _Sub29, so with _Sub1, _Sub2
        /// and _Sub4 only the first two attach. Each attached row gets its Parent set on the shared
        /// object.
        /// </summary>
        public BuffData(Data_Buff buff, Dictionary<string, SubBuffData> subbuffDic)
        {
            this.BuffID = buff.BuffID;
            this.DisPlay = buff.DisPlay == "1";
            this.BuffCompete = buff.BuffCompete;
            this.MaxDegree = buff.MaxDegree;
            Time = Transform(buff.Time);
            this.SubDic = new Dictionary<BuffTriggle, List<SubBuffData>>();
            for (int i = 1; i < 30; i++)
            {
                string SubBuffName = this.BuffID + "_Sub" + i;
                if (subbuffDic.ContainsKey(SubBuffName))
                {
                    if (!this.SubDic.ContainsKey(subbuffDic[SubBuffName].Triggle))
                    {
                        this.SubDic.Add(subbuffDic[SubBuffName].Triggle, new List<SubBuffData>());
                    }
                    this.SubDic[subbuffDic[SubBuffName].Triggle].Add(subbuffDic[SubBuffName]);
                    subbuffDic[SubBuffName].Parent = this;
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// A null or empty cell yields null. With str set, the cell is parsed as string groups
        /// instead of numbers.
        /// </summary>
        public static DegreeValue Transform(string value, bool str = false)
        {
            if (value != null && value != string.Empty)
            {
                if (str)
                {
                    return new DegreeValue(value, str);
                }
                else
                {
                    return new DegreeValue(value);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// There are three numeric forms: a "|" list with one value per degree, "a,b" for a linear
    /// rise, and a single number a with b left at 0.
    /// </summary>
    public class DegreeValue
    {
        public float[] Set;
        public float a;
        public float b;

        public string[][] StrSet;

        /// <summary>
        /// float.Parse follows the current culture's number format.
        /// </summary>
        public DegreeValue(string value)
        {
            if (value.Contains("|"))
            {
                Set = Data.GetFloats(value, '|');
            }
            else if (value.Contains(","))
            {
                string[] Kb = value.Split(new char[] { ',' });
                a = float.Parse(Kb[0]);
                b = float.Parse(Kb[1]);
            }
            else
            {
                a = float.Parse(value);
            }
        }

        /// <summary>
        /// The cell is split on "|" into groups and each group on ",", so "x,y|z" becomes
        /// [[x,y],[z]].
        /// </summary>
        public DegreeValue(string value, bool str)
        {
            List<string[]> List = new List<string[]>();
            string[] Valu = value.Split(new char[] { '|' });
            for (int i = 0; i < Valu.Length; i++)
            {
                List.Add(Valu[i].Split(new char[] { ',' }));
            }
            StrSet = List.ToArray();
        }

        /// <summary>
        /// With a list, degree 2 of {1,2,3} gives 2; a single-entry list serves every higher
        /// degree, while a longer list gives 0 past its end. The degree must be at least 1 in this
        /// case. The linear form gives a + b*(degree-1), so "10,5" at degree 3 gives 20.
        /// </summary>
        public float GetValue(int degree = 1)
        {
            if (Set != null)
            {
                if (Set.Length >= degree)
                {
                    return Set[degree - 1];
                }
                else
                {
                    if (Set.Length == 1)
                    {
                        return Set[0];
                    }
                }
                return 0;
            }
            return a + b * (degree - 1);
        }

        /// <summary>
        /// A degree below 1, or a single group, returns the first group; past the end it returns
        /// the last, so 3 groups at degree 5 give the third.
        /// </summary>
        public string[] GetStrValue(int degree)
        {
            if (degree < 1 || StrSet.Length == 1)
            {
                return StrSet[0];
            }
            else
            {
                if (degree > StrSet.Length)
                {
                    return StrSet.Last();
                }
                else
                {
                    return StrSet[degree -1];
                }
            }
        }
    }

    public class SubBuffData
    {
        public string SubBuff;
        public BuffData Parent;
        public int RemoveOnTriggle;

        public BuffTriggle Triggle;
        public ParamMethod ParamMethod;
        public DegreeValue Chance;
        public Condition Condition;
        public DegreeValue ConditionValue;
        public float TriggleCD;

        //SubBuff
        public BuffReference Reference;
        public BuffEffect BuffEffect;
        public BuffTarget Target;
        public DegreeValue MainValue;
        public DegreeValue StringValue;

        public SubBuffData(Data_SubBuff data)
        {
            this.SubBuff = data.BuffID;
            // A null cell reads as 0. Otherwise the value must parse as an integer, and ColdDown
            // below follows the same rule for floats.
            this.RemoveOnTriggle = data.RemoveOnTriggle == null ? 0 : int.Parse(data.RemoveOnTriggle);

            this.ParamMethod = data.ParamMethod;
            // Space-separated trigger names such as "Start TimeOut " are trimmed and OR-ed into
            // one value. BuffData files the row under that combined key, so it matches only
            // lookups for exactly that value.
            string[] Tri = data.BuffTriggle.TrimEnd(new char[] { ' ' }).Split(new char[] { ' ' });
            for (int i = 0; i < Tri.Length; i++)
            {
                this.Triggle |= (BuffTriggle)Enum.Parse(typeof(BuffTriggle), Tri[i]);
            }
            Chance = BuffData.Transform(data.Chance);
            Condition = data.Condition;
            this.ConditionValue = BuffData.Transform(data.ConditionValue, true);
            TriggleCD = data.ColdDown == null ? 0 : float.Parse(data.ColdDown);
            //SubBuff
            this.Reference = data.Reference;
            this.BuffEffect = data.BuffEffect;
            Target = data.Target;
            this.MainValue = BuffData.Transform(data.MainValue);
            this.StringValue = BuffData.Transform(data.StringValue, true);
        }
    }
}
