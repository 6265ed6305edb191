/*
 * Builds a random name from a prefix, the character 之 and a suffix, drawing each part from string
 * lists loaded lazily from the RandomName JSON data on first use.
 */
using System;
using System.Collections.Generic;
public class RandomName
{
    private static Random Rd = new Random();
    private class Namepart
    {
        public string Prefix;
        public string Suffix;
    }

    private static List<string> PrefixList;
    private static List<string> SuffixList;
    public static string Name()
    {
        return GetPrefix() + "之" + GetSuffix();
    }

    /// <summary>
    /// Rd.Next's upper bound is exclusive, so any index is in range; an empty list gives null,
    /// which concatenates as empty, e.g. "之" plus the suffix.
    /// </summary>
    private static string GetRd(List<string> list)
    {
        if (list.Count > 0)
        {
            return list[Rd.Next(0, list.Count)];
        }
        else
            return null;
    }
    private static string GetPrefix()
    {
        if (PrefixList == null)
        {
            PrefixList = Json.GetstringList("RandomName", "@Main", "Prefix");
        }
        return GetRd(PrefixList);
    }

    private static string GetSuffix()
    {
        if (SuffixList == null)
        {
            SuffixList = Json.GetstringList("RandomName", "@Main", "Suffix");
        }
        return GetRd(SuffixList);
    }
}
