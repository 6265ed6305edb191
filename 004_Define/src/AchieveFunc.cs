/*
 * Holds one achievement's condition row as loaded from data. Init resets the state to Unfinished,
 * reads the target number out of Function, and packs the parameter strings into Params so
 * AchievementUtil can evaluate them.
 */
using UnityEngine;
using System.Collections.Generic;
public class AchieveFunc {
    public int AchieveID;
    public string NotReady;//前面成就解锁则显示成就栏，未解锁则在第一个未解锁处显示
    public string Hide;//未解锁显示前不可见字段
    public string Function;//功能体字段
    public string Param_1;
    public string Param_2;
    public string Param_3;

    public string[] Params;

    public AchievementState state;

    public int FinishedNum;

    public int TargetNum;

    public List<int> TargetNums;
    public void Init(){
        state= AchievementState.Unfinished;
        // The text before the first ')' or '&' loses its first five characters, and the rest is
        // parsed. For example 'abcde12)x' gives '12', so TargetNum is 12. A non-numeric remainder
        // makes int.Parse throw.
        TargetNum = int.Parse(Function.Replace(')', '&').Split('&')[0].Substring(5));
        
        Params = new string[3];
        Params[0] = Param_1;
        if(Param_2 != null)Params[1] = Param_2;
        if(Param_3 != null)Params[2] = Param_3;
    }
    
}
