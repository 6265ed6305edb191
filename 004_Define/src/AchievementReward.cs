/*
 * Hover target for one reward icon. When isShow is set and a detail panel is assigned, entering
 * fills AchievemntRewardDetail with this reward's kind and content before the MouseEnter base
 * shows it, and leaving cleans the panel before the base hides it.
 */
using UnityEngine;

public class AchievementReward : MouseEnter {

    public AchievemntRewardDetail Rewarddetail;

    public bool isShow;

    public AllInfoProto.PropKind kind;

    public string content;
    void Awake(){
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
    }
    public override void ShowObject()
    {
        if(!isShow || Rewarddetail == null)return;
        Info = Rewarddetail.gameObject;
        Rewarddetail.SetContent(kind,content);
        base.ShowObject();
    }
    public override void HideObject()
    {
        if(!isShow || Rewarddetail == null)return;
        Info = Rewarddetail.gameObject;
        Rewarddetail.Clean();
        base.HideObject();
    }
}
