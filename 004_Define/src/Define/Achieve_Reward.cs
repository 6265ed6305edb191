/*
 * Row type for the achievement reward table, filled by Init from the Achieve data under "&Reward";
 * Set is null until Init runs. Achieve pairs these rows with the function rows by index.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Define;
using Logic;

namespace Define
{
    public class Achieve_Reward
    {
        public string AchieveID;
        public int Coin;
        public int Fame;
        public string Chest;
        public string Title;
        public string Tower;
        public string Skin;
        public string Weapon;
        public string Prop;

        [JsonIgnore]
        private static readonly string FileName = "Achieve_&Reward";
        [JsonIgnore]
        public static List<Achieve_Reward> Set;//!<配表
        
        public static void Init()
        {
            Set = Data.GetJData<Achieve_Reward>("Achieve", "&Reward").contents;
        }
    }
}
