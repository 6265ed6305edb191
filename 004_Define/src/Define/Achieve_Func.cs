/*
 * Row type for the achievement function table, filled by Init from the Achieve data under "&Func";
 * Set is null until then. Achieve reads Parent, NotReady and Hide as presence flags, and Function
 * and the three params as text.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using Define;
using Logic;

namespace Define
{
    public class Achieve_Func
    {
        public string AchieveID;
        public string Parent;
        public string NotReady;
        public string Hide;
        public string Function;
        public string Param_1;
        public string Param_2;
        public string Param_3;

        [JsonIgnore]
        private static readonly string FileName = "Achieve_&Func";
        [JsonIgnore]
        public static List<Achieve_Func> Set;//!<配表


        
        public static void Init()
        {
            Set = Data.GetJData<Achieve_Func>("Achieve", "&Func").contents;
        }

    }
}
