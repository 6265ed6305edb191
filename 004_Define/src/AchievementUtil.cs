/*
 * Lazily created singleton that loads achievement condition and reward rows once and classifies
 * them against the player's statistics. Each state pass first marks achievements whose IDs appear
 * in the player's unlocked list as FinishedReceived, then evaluates the remaining ready ones by
 * putting statistic values into their Function expression. Rows with consecutive IDs form
 * difficulty chains. GetShowedIndexList keeps one row per chain and orders the result: finished
 * but unreceived, then unfinished, then received. ShowRedTips runs the same passes to report
 * whether any reward waits to be claimed.
 */
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
public class AchievementUtil {
    public List<AchieveFunc> achieveFuncs;
    public List<AchieveReward> achieveRewards;

    public List<int> unfinishedIndexList;
    public List<int> finishedUnreceivedIndexList;
    public List<int> finishedReceivedIndexList;

    private static AchievementUtil instance;
    private AchievementUtil() {
        achieveFuncs = GetAchieveFuncList();
        achieveRewards = GetAchieveRewardList();
        unfinishedIndexList = new List<int>();
        finishedUnreceivedIndexList = new List<int>();
        finishedReceivedIndexList = new List<int>();
    }

    public static AchievementUtil Instance {
        get {
            if (instance == null) {
                instance = new AchievementUtil();
            }
            return instance;
        }
    }

    private List<AchieveFunc> GetAchieveFuncList() {
        List<AchieveFunc> list = Data.GetJData<AchieveFunc>("Achieve", "&Func").contents;
        foreach (AchieveFunc func in list) {
            func.Init();
        }
        return list;
    }

    private List<AchieveReward> GetAchieveRewardList() {
        List<AchieveReward> list = Data.GetJData<AchieveReward>("Achieve", "&Reward").contents;
        foreach (AchieveReward reward in list) {
            reward.Init();
        }
        return list;
    }

    /// <summary>
    /// States are not reset here, so values left by earlier passes carry over and the passes can
    /// only raise them.
    /// </summary>
    public bool ShowRedTips() {
        SetFinishedReceived();
        CheckAchievementFinished();
        foreach (AchieveFunc func in achieveFuncs) {
            if(func.state == AchievementState.FinishedUnreceived){
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 由底层至顶层排列, 附加字段
    /// </summary>
    public List<int> GetShowedIndexList() {
        List<int> result = new List<int>();
        //初始化分类列表
        unfinishedIndexList.Clear();
        finishedUnreceivedIndexList.Clear();
        finishedReceivedIndexList.Clear();
        //获取列表
        foreach (AchieveFunc func in achieveFuncs) {
            // The reset is needed because both passes only raise a state. Without it, a state
            // could stay raised from an earlier call.
            func.state = AchievementState.Unfinished;
        }
        SetFinishedReceived();
        CheckAchievementFinished();
        //取出最高难度及未解锁列表
        Queue<int> qu = new Queue<int>();
        int lastIndex = -1;
        for (int i = 0; i < achieveFuncs.Count; i++) {
            // A row with null NotReady ends any open chain without classifying it, and the row
            // itself is never shown.
            if (achieveFuncs[i].NotReady == null) {
                qu.Clear();
                lastIndex = -1;
                continue;
            }
            qu.Enqueue(achieveFuncs[i].TargetNum);
            // At the end of a chain, the shown row is the first step not yet received, or the last
            // step when all earlier steps are received. For example, with IDs 101 (received), 102
            // (unfinished) and 103, lastIndex points at 102, which is pushed with TargetNums of
            // all three targets.
            if (IsLastDifficulty(i)) {
                if (lastIndex == -1) {
                    ClassifyPush(i);
                    achieveFuncs[i].TargetNums = new List<int>((IEnumerable<int>)qu);
                } else {
                    ClassifyPush(lastIndex);
                    achieveFuncs[lastIndex].TargetNums = new List<int>((IEnumerable<int>)qu);
                }
                lastIndex = -1;
                qu.Clear();
                continue;
            }
            if (lastIndex == -1 && (achieveFuncs[i].state == AchievementState.Unfinished || achieveFuncs[i].state == AchievementState.FinishedUnreceived)) {
                lastIndex = i;
            }

        }
        result.AddRange(finishedUnreceivedIndexList);
        result.AddRange(unfinishedIndexList);
        result.AddRange(finishedReceivedIndexList);

        return result;
    }

    /// <summary>
    /// An index past the end of the list is ignored.
    /// </summary>
    private void ClassifyPush(int index) {
        if (achieveFuncs.Count < index + 1){
            return;
        }
        if (achieveFuncs[index].state == AchievementState.FinishedReceived) {
            finishedReceivedIndexList.Add(index);
        } else if (achieveFuncs[index].state == AchievementState.Unfinished) {
            unfinishedIndexList.Add(index);
        } else {
            finishedUnreceivedIndexList.Add(index);
        }
    }

    /// <summary>
    /// Chains rely on the rows being sorted by ID: the next row continues the chain only if its ID
    /// is exactly one larger. With IDs 5, 6, 8, the row with 6 ends its chain.
    /// </summary>
    private bool IsLastDifficulty(int index) {
        if (achieveFuncs.Count == index + 1) {
            return true;
        }
        if(achieveFuncs.Count > index + 1){
            if (achieveFuncs[index + 1].AchieveID == achieveFuncs[index].AchieveID + 1) {
                return false;
            } else {
                return true;
            }
        }else{
            Debug.LogError("索引超出范围");
            return false;
        }
    }

    /// <summary>
    /// The mirror of IsLastDifficulty: a row starts a chain unless the previous row's ID is exactly
    /// one smaller.
    /// </summary>
    private bool IsFirstDifficulty(int index) {
        if (index == 0) {
            return true;
        }
        if(achieveFuncs.Count > index)
        {
            if (achieveFuncs[index - 1].AchieveID == achieveFuncs[index].AchieveID - 1) {
                return false;
            } else {
                return true;
            }
        } else{
            Debug.LogError("索引超出范围");
            return false;
        }
    }

    private void CheckAchievementFinished() {
        for (int i = 0; i < achieveFuncs.Count; i++) {
            if (achieveFuncs[i].state != AchievementState.FinishedReceived
                && achieveFuncs[i].NotReady != null) {
                // The expression is split on 'P'. Each later piece loses its first character and
                // gets a statistic value put in front, so the piece '1>=10' with a value of 7
                // becomes '7>=10'.
                string[] strs = achieveFuncs[i].Function.Split('P');
                for (int j = 0; j < strs.Length - 1; j++) {
                    strs[j + 1] = strs[j + 1].Remove(0,1);
                    // Piece j+1 uses Params[j], which holds three names split by '/' and parsed by
                    // name as SHeroType, Statistics.Kind and Statistics.Type. An unknown name
                    // makes Enum.Parse throw.
                    string[] param = achieveFuncs[i].Params[j].Split('/');
                    float value = Static.Achieve.Statistic.GetValue((SHeroType)System.Enum.Parse(typeof(SHeroType), param[0]),
                                                                    (Statistics.Kind)System.Enum.Parse(typeof(Statistics.Kind), param[1]),
                                                                    (Statistics.Type)System.Enum.Parse(typeof(Statistics.Type), param[2]));
                    // With several parameters, FinishedNum keeps only the last substituted value.
                    achieveFuncs[i].FinishedNum = (int)value;
                    strs[j + 1] = strs[j + 1].Insert(0,value.ToString());
                }
                string expression = string.Empty;
                foreach(string str in strs){
                    expression += str;
                }
                // The joined string is evaluated as a bool. Only a true result raises the state; a
                // false one leaves it as it was.
                if((bool)Script.Eval.Result(expression)) {
                    achieveFuncs[i].state = AchievementState.FinishedUnreceived;
                }
            }
        }
    }

    /// <summary>
    /// Merge walk over the player's sorted unlocked list and the ID-sorted rows. Note that Sort
    /// reorders the player's list itself. For example, with [3,3,5] and IDs 1 to 5, ID 3 matches,
    /// the duplicate 3 is skipped, ID 4 finds 5 and fails, and ID 5 matches.
    /// </summary>
    private void SetFinishedReceived() {
        List<int> list = Static.Player.Unlocked_Achievements;
        list.Sort();
        int j = 0;
        for (int i = 0; i < achieveFuncs.Count; i++) {
            if (j >= list.Count) {
                return;
            }
            while (j > 0 && j < list.Count && list[j] == list[j - 1]) {
                j++;
            }
            while (j < list.Count && list[j] < achieveFuncs[i].AchieveID) {
                j++;
            }
            if (j >= list.Count) {
                return;
            }

            if (achieveFuncs[i].AchieveID == list[j]) {
                achieveFuncs[i].state = AchievementState.FinishedReceived;
                // A received achievement reports progress equal to its target, whatever the
                // statistic currently says.
                achieveFuncs[i].FinishedNum = achieveFuncs[i].TargetNum;
                ++j;
                if(j >= list.Count){
                    break;
                }
            }
        }
    }
}
