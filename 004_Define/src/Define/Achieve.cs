/*
 * Builds achievement definitions by pairing each function row with the reward row at the same
 * index, storing them in the static Set by AchieveID. Each achievement keeps a Function template
 * whose P1 to P3 markers become format slots. It also holds three Param objects, each pointing at
 * one entry of a statistics dictionary. FuncResult fills the slots with the current values and
 * hands the text to Script.Eval.Result.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using Define;

namespace Define
{
    public class Achieve
    {
        //!<成就参数结构
        public class Param
        {
            private Statistics.Type FinalPath;//!< 字典最终值
            private Dictionary<Statistics.Type, float> Ref;//!< 字典
            /// <summary>
            /// Path has the form SHeroType/Statistics.Kind/Statistics.Type, and a third part
            /// starting with '#' gives the type as a number, so "#7" casts 7. A null Path leaves
            /// both fields at their defaults; a path without exactly three parts throws.
            /// </summary>
            public Param(string Path)
            {
                if (Path != null)
                {
                    string[] Path_s = Path.Split('/');
                    if (Path_s.Length == 3)
                    {

                        try
                        {
                            SHeroType SType = (SHeroType)Enum.Parse(typeof(SHeroType), Path_s[0]);
                            Statistics.Kind Kind = (Statistics.Kind)Enum.Parse(typeof(Statistics.Kind), Path_s[1]);
                            Statistics.Type Type;
                            // An empty third part makes Path_s[2][0] throw, which the catch logs
                            // and rethrows like a failed parse.
                            if (Path_s[2][0] == '#')
                                Type = (Statistics.Type)int.Parse(Path_s[2].Replace("#", string.Empty));
                            else
                                Type = (Statistics.Type)Enum.Parse(typeof(Statistics.Type), Path_s[2]);

                            Ref = Static.Achieve.Statistic.GetRef(SType, Kind);
                            FinalPath = Type;
                        }
                        catch (Exception e)
                        {
                            UnityEngine.Debug.Log(Path);
                            UnityEngine.Debug.Log(e);
                            throw;
                        }
                    }
                    else
                    {
                        throw new Exception("表填错了:" + Path);
                    }
                }
            }
            public object Value()
            {
                if (FinalPath != Statistics.Type.none)
                    return Ref[FinalPath];
                else
                    return null;
            }
        }
        public string AchieveID;
        [JsonIgnore]
        public Achieve Parent;
        public bool NotReady;
        public bool Hide;
        public string Function;
        [JsonIgnore]
        public Param Param_1;
        [JsonIgnore]
        public Param Param_2;
        [JsonIgnore]
        public Param Param_3;
        public int Coin;
        public int Fame;
        public string Chest;
        public string Title;
        public string Tower;
        public string Skin;
        public string Weapon;
        public string Prop;

        public Achieve()
        { 
        }

        public Achieve(Achieve_Func func,Achieve_Reward reward)
        {
            this.AchieveID = func.AchieveID;
            // Parent is found only if its row came earlier in the table, since Init adds
            // achievements in row order; otherwise it stays null.
            if (func.Parent != null && Set.ContainsKey(func.Parent))
                this.Parent = Set[func.Parent];
            // Any non-null string, empty included, counts as set for NotReady and Hide.
            this.NotReady = func.NotReady != null;
            this.Hide = func.Hide != null;
            this.Function = func.Function;


            // Turns P1, P2 and P3 into {0}, {1} and {2}; for example "P1>=P2" becomes "{0}>={1}".
            // A null Function throws here.
            for (int i = 0; i < 3; i++)
            {
                Function = Function.Replace("P"+(i+1), "{" + i + "}");
            }
           
            this.Param_1 = new Param(func.Param_1);
            this.Param_2 = new Param(func.Param_2);
            this.Param_3 = new Param(func.Param_3);
            this.Coin = reward.Coin;
            this.Fame = reward.Fame;
            this.Chest = reward.Chest;
            this.Title = reward.Title;
            this.Tower = reward.Tower;
            this.Skin = reward.Skin;
            this.Weapon = reward.Weapon;
            this.Prop = reward.Prop;
        }

        [JsonIgnore]
        public static Dictionary<string, Achieve> Set = new Dictionary<string, Achieve>();

        //!初始化
        public static void Init()
        {
            // Runs only while Set is smaller than the function table. Rows are paired by index, so
            // the reward table must be in the same order and at least as long, and a repeated
            // AchieveID throws from Add.
            if (Set.Count < Achieve_Func.Set.Count)
            {
                for (int i = 0; i < Achieve_Func.Set.Count; i++)
                {
                    Achieve.Set.Add(Achieve_Func.Set[i].AchieveID, new Achieve(Achieve_Func.Set[i], Achieve_Reward.Set[i]));
                }
            }
        }

        public object FuncResult()
        {
            // string.Format writes a null Value as an empty string.
            return Script.Eval.Result(string.Format(Function, Param_1.Value(), Param_2.Value(), Param_3.Value()));
        }
    }
}
