/*
 * Loads game tables stored as JSON text assets named Workbook_Sheet under
 * Resources/GameData/GameLogic, and answers lookups with JSONPath filters over their "contents"
 * array or by reading top-level lists. Every lookup reloads and reparses the asset. One settings
 * object, which omits members holding their default value, drives both GetJson and Get.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Collections.Generic;

public static class Json
{
    #region 用于Json的Ignore类型
    /// <summary>
    /// 序列化和反序列化的ExcelIgnore
    /// </summary>
    static JsonSerializerSettings jsetting_Ignore;
    /// <summary>
    /// 用于构建Ignore的Serializer
    /// </summary>
    static JsonSerializer serializer;
    #endregion
    static Json()
    {
        jsetting_Ignore = new JsonSerializerSettings();
        jsetting_Ignore.DefaultValueHandling = DefaultValueHandling.Ignore;
        // Dates are written as a compact run of digits, from a two-digit year down to four
        // fractional-second digits.
        jsetting_Ignore.DateFormatString = "yyMMddHHmmssffff";
        serializer = JsonSerializer.Create(jsetting_Ignore);
    }
    public static void Log(object o)
    {
        Debug.Log(GetJson(o));
    }

    #region Excel读取
    /// <summary>
    /// 指定多个需要读取的字段（Key只能是Int）
    /// </summary>
    /// <param name="Workbook"></param>
    /// <param name="Sheet"></param>
    /// <param name="Key"></param>
    /// <param name="Value"></param>
    /// <param name="TarKey"></param>
    /// <returns></returns>
    public static object[] GetRValues(string Workbook, string Sheet, string Key, int[] Value, string TarKey)
    {
        JObject obj = GetRData(Workbook, Sheet);
        object[] Results = new object[Value.Length];
        for(int i = 0; i < Value.Length; i++)
        {
            // SelectToken returns null when no element of contents has Key equal to the value, so
            // the indexer then throws; it also throws when several elements match.
            Results[i] = obj.SelectToken("$.contents[?(@." + Key + " ==  " + Value[i] + ")]")[TarKey];
        }
        return Results;
    }
    /// <summary>
    /// Reads keys from f up to but not including b: with f = 3 and b = 6 it looks up 3, 4 and 5
    /// into slots 0 to 2. When b equals f the result is empty, and a b below f gives a negative
    /// size, which throws.
    /// </summary>
    public static int[] GetRValues(string Workbook, string Sheet, string Key, int f, int b, string TarKey)
    {
        JObject obj = GetRData(Workbook, Sheet);
        int[] Results = new int[b - f];
        for (int i = f; i < b; i++)
        {
            Results[i - f] = obj.SelectToken("$.contents[?(@." + Key + " ==  " + i + ")]")[TarKey].Value<int>();
        }
        return Results;
    }

    public static T Get<T>(string json)
        where T : class
    {
        var sr = new StringReader(json);
        var o = serializer.Deserialize(new JsonTextReader(sr), typeof(T));
        // Returns null, without throwing, when the result is not a T.
        return o as T;
    }

    public static List<int> GetintList(string Workbook, string Sheet, string ListName)
    {
        JObject obj = GetRData(Workbook, Sheet);
        return obj[ListName].ToObject<List<int>>();
    }

    public static List<string> GetstringList(string Workbook, string Sheet, string ListName)
    {
        JObject obj = GetRData(Workbook, Sheet);
        return obj[ListName].ToObject<List<string>>();
    }
    public static string GetJson(object o)
    {
        return JsonConvert.SerializeObject(o, Formatting.Indented, Json.jsetting_Ignore);
    }
    #endregion
    static JObject GetRData(string Workbook, string Sheet)
    {
        return JObject.Parse(GetRawData(Workbook, Sheet));
    }

    static string GetRawData(string Workbook, string Sheet)
    {
        var a = Resources.Load("GameData/GameLogic/" + Workbook + "_" + Sheet) as TextAsset;
        // Resources.Load yields null for a missing asset, so a wrong Workbook or Sheet name fails
        // here.
        return a.text;
    }
}
