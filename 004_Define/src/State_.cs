/*
 * Applies one timed status effect to the left-side player or the right-side enemy through
 * FightManager, and undoes it when the effect expires or is cleared. The creator fills in state,
 * lifetime, start, fM, id, target, lv and left before Start. Start applies the effect, and Update
 * compares XTime.Now with start plus lifetime and calls End. End plays an optional end effect,
 * while Suspend does not. Both call EffectEnd, remove id from fM.stateDic and destroy the object.
 * Several cases act only when left is true.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class State_ : MonoBehaviour
{
    [HideInInspector]
    public float lifetime;
    [HideInInspector]
    public DateTime start;
    [HideInInspector]
    public HeroState state;
    public GameObject endVFXP;
    [HideInInspector]
    public FightManager fM;
    [HideInInspector]
    public int id;
    [HideInInspector]
    public int target;
    [HideInInspector]
    public int lv;

    [HideInInspector]
    public bool left;

    private bool stop;
    private void Start()
    {  
        stop = false;
        // A lifetime of -1 means the effect never expires on its own; it ends only through End or
        // Suspend.
        if (lifetime == -1)
        {
            stop = true;
        }
        switch (state)
        {
            case HeroState.Immob:
                fM.fU.ShowLock(left);
                break;
            case HeroState.Silence:
                if (left)
                {
                    fM.fU.SetSkillAble(false,false);
                }
                break;     
            case HeroState.Stun:
                // Stun lasts 0.05 s longer than requested, so a 2 s stun ends 2.05 s after start.
                lifetime += 0.05f;
                if (left)
                {                  
                    fM.player.fireKey = false;
                    fM.fU.SetSkillAble(false, false);
                    fM.fU.SetAbsorbAble(false, false);
                    // Cancels firing for the group member at index gI; the enemy side gets the
                    // same reset below.
                    fM.player.group[fM.player.gI].FireReset();
                }
                else
                {            
                    fM.enemy.group[fM.enemy.gI].FireReset();
                }
                break;
            case HeroState.ForbidAbsorb:
                if (left)
                {
                    fM.fU.SetAbsorbAble(false, false);
                }
                break;
            case HeroState.Blk_Forget:
                if (left)
                {
                    fM.fU.SetSkillAble(false, false);
                }
                break;
            case HeroState.Blind:
                if (left) 
                {
                    fM.player.heroView.Start_(lv);
                }
                break;
            case HeroState.Shadow:
                if (left)
                {
                    fM.player.ShadowStart();
                }
                else
                {
                    fM.enemy.ShadowStart();
                }
                break;
            case HeroState.Barbarian:
                if (left)
                {
                    fM.fU.SetSkillAble(false, false);                    
                    // EffectEnd has no Barbarian case, so ending this state does not re-enable the
                    // skill buttons from here.
                    fM.player.group[target].skillKeyLong = false;//取消长按技能键标记
                }
                break;
        }
    }

    void Update()
    {
        if (stop)
        {
            return;
        }
        // For example, with lifetime 3 the effect ends on the first frame where XTime.Now is at
        // least start plus 3 seconds.
        if (XTime.Now >= start + TimeSpan.FromSeconds(lifetime))
        {
            End();
        }
    }
    public void End()
    {
        // Set first so that Update does not call End again before the deferred Destroy takes
        // effect.
        stop = true;
        //播放结束特效
        if (endVFXP != null)
        {
            GameObject endVFX = Instantiate(endVFXP, transform.position, Quaternion.identity);
            Destroy(endVFX, 1.5f);
        }      
        // Passes false as switched, which is forwarded to the skill and absorb toggles.
        EffectEnd(false);
        if (fM.stateDic.ContainsKey(id))
        {
            fM.stateDic.Remove(id);
        }
        if (gameObject != null)
        {
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Same cleanup as End, but without the end effect and with switched set to true.
    /// </summary>
    public void Suspend()
    {
        Debug.Log("State_ Suspend------------ left:"+left);
        stop = true;
        EffectEnd(true);
        if (fM.stateDic.ContainsKey(id))
        {
            fM.stateDic.Remove(id);
        }
        stop = true;
        if (gameObject != null)
        {
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Reverses what Start applied for each state, except Barbarian, which has no case here.
    /// switched is passed on to SetSkillAble and SetAbsorbAble.
    /// </summary>
    public void EffectEnd(bool switched)
    {
        switch (state)
        {
            case HeroState.Immob:
                fM.fU.StopLock(left);
                break;
            case HeroState.Silence:
                if (left)
                {
                    fM.fU.SetSkillAble(true, switched);
                }
                break;          
            case HeroState.Stun:
                if (left)
                {                    
                    // Restores the fireKey that Stun cleared in Start.
                    fM.player.fireKey = true;
                    fM.fU.SetSkillAble(true, switched);
                    fM.fU.SetAbsorbAble(true, switched);
                }
                break;
            case HeroState.ForbidAbsorb:
                if (left)
                {
                    fM.fU.SetAbsorbAble(true, switched);
                }
                break;
            case HeroState.Blk_Forget:
                if (left)
                {
                    fM.fU.SetSkillAble(true, switched);
                }
                break;
            case HeroState.Blind :
                if (left)
                {
                    fM.player.heroView.End();
                }
                break;
            case HeroState.Shadow:
                if (left)
                {
                    fM.player.ShadowEnd();
                }
                else
                {
                    fM.enemy.ShadowEnd();
                }
                break;
        }
    }
}
