/*
 * Holds game configuration tables read from JSON text assets under Resources, and gets single
 * records from them by a field match. LoadInfo has to run before GetInfo is used on any of the
 * tables it fills.
 */
using UnityEngine;

public class JsonDateManager : Singleton<JsonDateManager>
{
    public Newtonsoft.Json.Linq.JObject HeroInfo;
    public Newtonsoft.Json.Linq.JObject TalentInfo;
    public Newtonsoft.Json.Linq.JObject SkinPropertyInfo;
    public Newtonsoft.Json.Linq.JObject HeroSkillInfo;
    public Newtonsoft.Json.Linq.JObject RankConfig;
    public Newtonsoft.Json.Linq.JObject WeaponSize;

   

    public void LoadInfo()
    {
        WeaponSize = Newtonsoft.Json.Linq.JObject.Parse(Resources.Load<TextAsset>("GameData/GameLogic/WeaponModelInfo").ToString());
        HeroInfo = Newtonsoft.Json.Linq.JObject.Parse(Resources.Load<TextAsset>("GameData/GameLogic/RawRole_&Main").ToString());
        TalentInfo = Newtonsoft.Json.Linq.JObject.Parse(Resources.Load<TextAsset>("GameData/GameLogic/Talent_Main").ToString());
        SkinPropertyInfo = Newtonsoft.Json.Linq.JObject.Parse(Resources.Load<TextAsset>("GameData/GameLogic/SkinProperty_Main").ToString());
        HeroSkillInfo = Newtonsoft.Json.Linq.JObject.Parse(Resources.Load<TextAsset>("GameData/GameLogic/Skill_Main").ToString());
    }
    /// <summary>
    /// 按条件从Json数据中读取一条记录
    /// </summary>
    /// <param name="t">存储指针</param>
    /// <param name="jobject">数据库相对于英雄类</param>
    /// <param name="flag">搜索路径的条件,key</param>
    /// <param name="args">搜索路径的条件，value</param>
    public void GetInfo<T>(ref T t, Newtonsoft.Json.Linq.JObject jobject, string flag, string args)
    {
        // The JSONPath filter looks in the "contents" array for an element whose field equals the
        // value, e.g. flag "id" and args "1001" give "$.contents[?(@.id == '1001' )]"; Json.NET's
        // SelectToken throws if more than one element matches.
        Newtonsoft.Json.Linq.JToken jTokenInfo = jobject.SelectToken("$.contents[?(@." + flag + " == '" + args + "' )]");
        if (jTokenInfo != null)
        {
            // If nothing matches, t is left as the caller passed it, which is why it is a ref
            // parameter.
            t = jTokenInfo.ToObject<T>();
        }
    }

    
}
