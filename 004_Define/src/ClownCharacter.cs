/*
 * Gives the clown no charge behaviour; its constructor only builds a Curse talent whose buff time
 * and value come from the player properties.
 */
using UnityEngine;

public class ClownCharacter : HeroCharacter {
    //象征性的带蓝光的天赋；（诅咒）
    public Talent talent;

    public ClownCharacter(ShootBehaviour sb) : base(sb)
    {
        //小丑的天赋；
        talent = new Talent();
        talent.ID = "Curse";
        talent.param2 = sb.playerProperty.BuffTime.ToString();
        talent.param3 = sb.playerProperty.BuffValue.ToString();
        talent.param4 = "0.5";
    }

    public override void ApplyCharacter()
    {
        return;
    }

    public override void BreakCharacter()
    {
        return;
    }
}
