/*
 * Sets this hero's defaults and a lock skill. Skill spawns the shared skill effect on heroBox,
 * uses the left side's skill timer and calls fU.ShowLock with !left. SkillEnd calls StopLock and
 * SkillSuspend calls SuspendLock, each only while skilling is true, after destroying the effect
 * and before starting the cooldown.
 */
using UnityEngine;

public class Revolver_ : HeroBase
{
    private void Awake()
    {
        defSkin = 1001;
        defWeapon = 1001;
        skillAct = true;
        weaponChangeType = 1;
        clipLengths = new float[] { 0.5f, 0.77f, 1.53f, -1, -1,1.9f, -1 };
        InitData(Role.Revolver);
        DefaultAwake();
    }

    public override void Skill()
    {
        skilling = true;
        AudioPlay(skillClip, false, 'H');
        skillVFX = Instantiate(ope.fM.p.vFXs[0], heroBox.position + new Vector3(0, 0, -0.1f), Quaternion.identity);
        skillVFX.transform.SetParent(heroBox);
        if (left) ope.fU.skillTimer.Use();
        ope.fU.ShowLock(!left);
    }

    public override void SkillEnd()
    {
        if (skilling)
        {
            skilling = false;         
            if (skillVFX != null) Destroy(skillVFX);
            ope.fU.StopLock(!left);
            if (left) ope.fU.skillTimer.CoolStart();
        }
    }

    public override void SkillSuspend()
    {
        if (skilling)
        {
            skilling = false;
            if (skillVFX != null) Destroy(skillVFX);
            ope.fU.SuspendLock(!left);
            if (left) ope.fU.skillTimer.CoolStart();
        }
    }
}
