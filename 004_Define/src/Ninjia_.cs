/*
 * Sets this hero's defaults and runs a shield skill. Skill parents a shared skill effect and a
 * HeroShield instance to heroBox, and wires the shield's left and owner fields. SkillEnd and
 * SkillSuspend undo this only while skilling is true. Both destroy the effect and the shield and
 * start the left side's cooldown; only SkillEnd clears the CtnSkilling animator flag.
 */
using UnityEngine;

public class Ninjia_ : HeroBase
{
    public GameObject skillShowP;

    private GameObject skillShow;

    private void Awake()
    {
        defSkin = 3001;
        defWeapon = 3001;
        skillAct = true;
        weaponChangeType = -1;
        clipLengths = new float[] { 0.8f, 1.2f, 1.27f, -1, -1, -1, -1 };
        InitData(Role.Ninjia);
        DefaultAwake();
    }


    public override void Skill()
    {
        skilling = true;
        AudioPlay(skillClip, false, 'H');
        NetPlay(Clip.Skill);
        skillVFX = Instantiate(ope.fM.p.vFXs[0], heroBox.position + new Vector3(0, 0, -0.1f), Quaternion.identity);
        skillVFX.transform.SetParent(heroBox);

        // The shield is rotated 180 degrees around Y for the left side and left unrotated
        // otherwise. The same left flag is copied into HeroShield so that its tag check and effect
        // mirroring agree.
        Quaternion q = Quaternion.Euler(0, 180, 0);
        if (!left)
            q = Quaternion.Euler(0, 0, 0);

        skillShow = Instantiate(skillShowP, heroBox.position + new Vector3(0, 1, 0), q);
        HeroShield hS = skillShow.GetComponent<HeroShield>();
        hS.left = left;
        hS.owner = this;
        skillShow.transform.SetParent(heroBox);

        if (left) ope.fU.skillTimer.Use();
    }

    public override void SkillEnd()
    {
        if (skilling)
        {
            skilling = false;
            NetPlay("SkillEnd");
            selfAni.SetBool("CtnSkilling", false);
            // The null checks matter because a HeroShield with couldDestroy may already have
            // destroyed both objects on a hit.
            if (skillVFX != null) Destroy(skillVFX);
            if (skillShow != null) Destroy(skillShow);
            if (left) ope.fU.skillTimer.CoolStart();
        }
    }

    public override void SkillSuspend()
    {
        if (skilling)
        {
            skilling = false;
            NetPlay("SkillEnd");
            if (skillVFX != null) Destroy(skillVFX);
            if (skillShow != null) Destroy(skillShow);
            if (left) ope.fU.skillTimer.CoolStart();
        }
    }
}
