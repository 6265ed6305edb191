/*
 * Tracks, for each hero name and prop type, which prop IDs are new, plus a running total per type.
 * Each list is saved as a UTF-8 JSON file named from the player UID, hero and type under the
 * platform path. LoadNewProp must run first, because it creates both dictionaries that every other
 * method uses, reading types 1 to 4 for every HeroType name. Add, remove and clear keep propCount
 * in step with the lists and rewrite only the affected file. The parameterless WriteNewProp
 * rewrites every list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

public class PropManager
{
    private static PropManager instance;

    private string path;

    private static readonly object obj = new object();

    private PropManager()
    {
        path = PathUnit.GetPathByPlatform();
    }

    public static PropManager Instance
    {
        get
        {
            // The second null check inside the lock stops two threads that both saw null from each
            // building an instance.
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                        instance = new PropManager();
                }
            }

            return instance;
        }
    }

    public Dictionary<string, Dictionary<int, List<long>>> newPropDict { get; private set; }

    public Dictionary<int, int> propCount { get; private set; }

    public void LoadNewProp()
    {
        propCount = new Dictionary<int, int>();
        newPropDict = new Dictionary<string, Dictionary<int, List<long>>>();

        var heroes = Enum.GetNames(typeof(HeroType));

        for (int i = 0; i < heroes.Length; i++)
        {
            newPropDict.Add(heroes[i], new Dictionary<int, List<long>>());

            for (int j = 1; j < 5; j++)
            {
                // The name is path, UID, hero name, type and suffix joined with no separator; e.g.
                // UID 42, hero H and type 3 give path + "42H3newProp.bytes".
                var p = path + Static.Player.UID + heroes[i] + j + "newProp.bytes";
                if (File.Exists(p))
                {
                    var bs = File.ReadAllBytes(p);
                    var s = Encoding.UTF8.GetString(bs);

                    var v = Json.Get<List<long>>(s);
                    newPropDict[heroes[i]].Add(j, v);

                    // propCount is keyed by type only, so it sums across heroes; if two heroes
                    // both have a type-2 file, both list lengths are added to key 2.
                    AddPropCount(j, v.Count);
                }
            }
        }
    }

    public void WriteNewProp()
    {
        var path = PathUnit.GetPathByPlatform();
        foreach (var v in newPropDict)
        {
            foreach (var j in v.Value)
            {
                File.WriteAllBytes(path + Static.Player.UID + v.Key + j.Key + "newProp.bytes", Encoding.UTF8.GetBytes(Json.GetJson(j.Value)));
            }
        }
    }

    public void WriteNewProp(string hero,int type)
    {
        var s = Json.GetJson(newPropDict[hero][type]);
        byte[] bs_ = Encoding.UTF8.GetBytes(s);
        File.WriteAllBytes(path + Static.Player.UID + hero + type + "newProp.bytes", bs_);
    }

    public void AddNewProp(string hero, int type, long id)
    {
        if (!newPropDict.ContainsKey(hero))
        {
            newPropDict.Add(hero, new Dictionary<int, List<long>>());
        }
        if (!newPropDict[hero].ContainsKey(type))
        {
            newPropDict[hero].Add(type, new List<long>());
        }
        // A duplicate ID returns early, so neither the count nor the file changes.
        if (newPropDict[hero][type].Contains(id))
            return;

        AddPropCount(type);
        newPropDict[hero][type].Add(id);
        WriteNewProp(hero,type);
    }

    public void ReMoveNewProp(string hero, int type, long id)
    {
        if (!newPropDict.ContainsKey(hero))
        {
            return;
        }
        if (!newPropDict[hero].ContainsKey(type))
        {
            return;
        }
        if (!newPropDict[hero][type].Contains(id))
            return;
        newPropDict[hero][type].Remove(id);
        // Runs only after the ID was found and removed, so the per-type total drops only for IDs
        // that were actually counted.
        RemovePropCount(type);
        WriteNewProp(hero, type);
    }

    public void ClearNewPropByID(string hero, int type)
    {
        if (!newPropDict.ContainsKey(hero))
        {
            return;
        }
        if (!newPropDict[hero].ContainsKey(type))
        {
            return;
        }
        // Subtracts the whole list length before clearing, so the per-type total drops by exactly
        // what this hero held.
        RemovePropCount(type, newPropDict[hero][type].Count);
        newPropDict[hero][type].Clear();
        WriteNewProp(hero, type);
    }

    public bool IsNewProp(string hero, int type, long id)
    {
        if (!newPropDict.ContainsKey(hero))
        {
            return false;
        }
        if (!newPropDict[hero].ContainsKey(type))
        {
            return false;
        }
        return newPropDict[hero][type].Contains(id);
    }

    public int GetNewPropCount(string hero, int type)
    {
        if (!newPropDict.ContainsKey(hero))
        {
            return 0;
        }
        return newPropDict[hero].ContainsKey(type) ? newPropDict[hero][type].Count : 0;
    }

    public int GetNewPropCountByID(int id)
    {
        return propCount.ContainsKey(id) ? propCount[id] : 0;
    }

    public void AddPropCount(int id, int num = 1)
    {
        if (!propCount.ContainsKey(id))
        {
            propCount.Add(id, 0);
        }
        propCount[id] += num;
    }

    public void RemovePropCount(int id, int num = 1)
    {
        if (!propCount.ContainsKey(id))
            return;

        propCount[id] -= num;
    }
}
