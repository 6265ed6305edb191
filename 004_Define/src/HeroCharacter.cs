/*
 * Base for per-hero charge behaviour. It keeps the shooter, its mover and the hero's RawRole data,
 * and each subclass fills in ApplyCharacter and BreakCharacter.
 */
using UnityEngine;

public abstract class HeroCharacter
{
    protected MoveBehaviour moveBehaviour;
    protected ShootBehaviour shootBehaviour;
    public Logic.RawRole Data;
    protected bool isbreak;
    //蓄力开关，为真表示正在蓄力
    protected bool isApply;

    /// <summary>
    /// 开火时角色的特效添加方法
    /// </summary>
    public abstract void ApplyCharacter();

    /// <summary>
    /// 破切角色的特效关闭方法
    /// </summary>
    public abstract void BreakCharacter();


    public HeroCharacter(ShootBehaviour sb)
    {
        isApply = false;
        isBreak = false;
        shootBehaviour = sb;
        moveBehaviour = sb.moveBehaviour;
        Data = global::Data.RawRole[sb.hero.GetHero().HeroType];     //Json表；
    }

    public bool isBreak{
        get
        {
            return isbreak;
        }
        set
        {
            // The setter only ever sets the flag to true, and only during a charge; subclasses
            // clear it through isbreak.
            if(isApply)
            {
                if(value)
                {
                    isbreak = value;
                }
            }
        }
    }
}
