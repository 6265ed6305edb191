/*
 * Lazily created singleton that finds the player's rank from the RankConfig list. Each entry gives
 * a Rank and a Fame value that the player's Honor must stay below to hold that rank. CalcRankLevel
 * and CheckRankLevel scan entries from index 1 upward and store the current rank and its fame cap.
 * CheckRankLevel also records the previous rank and cap and reports a rank increase. When Honor
 * passes every cap, both methods use the last entry and clamp Honor to its Fame. The other lookups
 * read the list without changing state.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RankFameManager
{
    private static readonly object obj = new object();

    private static RankFameManager instance;

    //等级列表
    private List<RankConfig> rankConfigList;
    //上一个最大声望
    private int lastMaxRankFame;
    //最大声望
    private int maxRankFame;
    //上一个等级
    private int lastRank;
    //当前等级
    private int currentRank;
    private Sprite[] rankIcon=null;
    public static RankFameManager Instance
    {
        get
        {
            if (instance == null)
            {
                // Double-checked locking: the second null test inside the lock stops two threads
                // that both saw null from creating two instances.
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new RankFameManager();
                    }
                }
            }
            return instance;
        }
    }

    private RankFameManager()
    {
        // The shared Fame.set is loaded only when it is still null, so later instances reuse the
        // same list.
        if(Fame.set==null)
            Fame.set = Data.GetJData<RankConfig>("RankConfig"
               , "&Main").contents;
        rankConfigList = Fame.set;
        // -1 means no rank has been computed yet. CheckRankLevel records it as 0 in lastRank on
        // its first normal path.
        currentRank = -1;
    }

    //上一个最大声望
    public int LastMaxRankFame
    {
        get
        {
            return lastMaxRankFame;
        }
    }

    //最大声望
    public int MaxRankFame
    {
        get
        {
            return maxRankFame;
        }
    }

    //上一个等级
    public int LastRank
    {
        get
        {
            return lastRank;
        }
    }

    //当前等级
    public int CurrentRank
    {
        get
        {
            return currentRank;
        }
    }
    public Sprite[] RankIconSprites
    {
        get
        {
            return rankIcon;
        }
    }

    public void CalcRankLevel()
    {
        // Example: caps [0,100,300,600] give max 2. Honor 150 fails 100, passes 300 and takes
        // index 2 with cap 300. Honor 700 fails at i == max, takes index 3 and is clamped to 600.
        // With fewer than three entries the loop never runs.
        var max = rankConfigList.Count - 2;
        for (int i = 1; i <= max; i++)
        {
            if (Static.Player.Honor < rankConfigList[i].Fame)
            {
                if (currentRank != rankConfigList[i].Rank)
                {
                    currentRank = rankConfigList[i].Rank;
                    maxRankFame = rankConfigList[i].Fame;
                    Debug.Log("qeqeqeqeqq");
                }
                break;
            }
            else if (i == max)
            {
                if (currentRank != rankConfigList[i + 1].Rank)
                {
                    currentRank = rankConfigList[i + 1].Rank;
                    lastMaxRankFame = 0;
                    maxRankFame = rankConfigList[i + 1].Fame;
                    // Clamping happens only when the rank changes, so Honor raised later at the
                    // top rank stays above the cap until a rank change.
                    if (Static.Player.Honor > maxRankFame)
                    {
                        Static.Player.Honor = maxRankFame;
                    }
                }
            }
        }
    }

    public bool CheckRankLevel()
    {
        var max = rankConfigList.Count - 2;
        for (int i = 1; i <= max; i++)
        {
            if (Static.Player.Honor < rankConfigList[i].Fame)
            {
                // lastRank is recorded before currentRank is updated, so the return value below
                // compares the new rank with the one from the previous call.
                lastRank = currentRank == -1 ? 0 : currentRank;
                if (currentRank != rankConfigList[i].Rank)
                {
                    currentRank = rankConfigList[i].Rank;
                    if (i == 0)
                    {
                        lastMaxRankFame = 0;
                    }
                    else
                    {
                        // Lower bound of the current band. Example: Honor 150 with caps
                        // [0,100,300,600] gives 100 here and 300 as maxRankFame.
                        lastMaxRankFame = rankConfigList[i - 1].Fame;
                    }
                    maxRankFame = rankConfigList[i].Fame;
                }
                break;
            }
            else if (i == max)
            {
                lastRank = currentRank;
                if (currentRank != rankConfigList[i + 1].Rank)
                {
                    currentRank = rankConfigList[i + 1].Rank;
                    lastMaxRankFame = 0;
                    maxRankFame = rankConfigList[i + 1].Fame;
                    if (Static.Player.Honor > maxRankFame)
                    {
                        Static.Player.Honor = maxRankFame;
                    }
                }
            }
        }
        // True only when the rank rose. A drop or no change returns false, which CheckChangeRank
        // still reports as a change.
        if(currentRank> lastRank)
            return true;
        return false;
    }

    public int GetRankLevelByFame(int fame)
    {
        // Unlike the scans above, this one also tests the last entry and leaves state and Honor
        // unchanged. A fame at or above every cap returns the last Rank.
        for (int i = 1; i < rankConfigList.Count; i++)
        {
            if (fame < rankConfigList[i].Fame)
            {
                return rankConfigList[i].Rank;
            }
        }
        return rankConfigList[rankConfigList.Count - 1].Rank;
    }

    public bool CheckChangeRank()
    {
        return !(currentRank == lastRank);
    }

    public int GetRankExp(int level)
    {
        if (level <= 0)
        {
            return 0;
        }else
        {
            // Indexes past the end are capped. Example: with four entries, level 10 reads index 3.
            var  lv = level > rankConfigList.Count - 1 ? rankConfigList.Count - 1 : level;
            return rankConfigList[lv].Fame;
        }
    }

    public  void SetRankIcon()
    {
        // Loads the Renown sprite list once and then serves the cached array.
        if (rankIcon != null) return;
        rankIcon = Resources.Load<ResourcesAssets>("Image/Renown/Renown").Sprites.ToArray();
    }
}
