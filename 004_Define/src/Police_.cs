/*
 * Sets this hero's defaults and a skill that plays a one-shot clip on the 'H' channel and a
 * looping fire clip on 'W', with a skill effect parented to heroBox. SkillEnd and SkillSuspend act
 * only while skilling is true. Both stop the 'W' loop by passing a null clip, destroy the effect
 * and start the left side's cooldown. CreateBul spawns a 1.5-second fire effect at firePoint only
 * when fireVFXP is assigned.
 */
using UnityEngine;

public class Police_ : HeroBase
{
    public AudioClip fireCtnClip;

    private void Awake()
    {
        defSkin = 6001;
        defWeapon = 6001;
        skillAct = true;
        weaponChangeType = 0;
        clipLengths = new float[] { 0.9f, 0.8f, 1.27f, -1, -1, 1.2f, -1 };
        InitData(Role.Police);
        DefaultAwake();
    }

    public override void Skill()
    {
        Debug.Log("Police Skill Start-----------");
        skilling = true;
        AudioPlay(skillClip, false, 'H');
        AudioPlay(fireCtnClip, true, 'W');
        NetPlay(Clip.Skill);
        skillVFX = Instantiate(ope.fM.p.vFXs[0], heroBox.position + new Vector3(0, 0, -0.1f), Quaternion.identity);
        skillVFX.transform.SetParent(heroBox);
        if (left) ope.fU.skillTimer.Use();
    }

    public override void SkillEnd()
    {
        Debug.Log("Police Skill End-----------");
        if (skilling)
        {
            skilling = false;
            // Idle is sent only while died is false, whereas SkillSuspend always sends it.
            if (!died) NetPlay(Clip.Idle);
            AudioPlay(null, false, 'W');
            if (skillVFX != null) Destroy(skillVFX);
            if (left) ope.fU.skillTimer.CoolStart();
        }
    }

    public override void SkillSuspend()
    {
        if (skilling)
        {
            skilling = false;

            // Like SkillEnd, this stops the looping fire sound on the 'W' channel.
            NetPlay(Clip.Idle);
            AudioPlay(null, false, 'W');
            if (skillVFX != null) Destroy(skillVFX);
            if (left) ope.fU.skillTimer.CoolStart();
        }
    }


    public void SkillStart() {
        P = 2;
    }

    public void CreateBul()
    {
        if(fireVFXP!=null){
            GameObject obj = Instantiate(fireVFXP, firePoint.position, firePoint.rotation);
            Destroy(obj,1.5f);
        }
    }
}
