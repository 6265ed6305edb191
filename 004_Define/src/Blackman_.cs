/*
 * Configures the Blackman hero and manages its effects through three phases. AcmChanging swaps
 * charge effects as ope.acmTime crosses the thresholds in acmTimes. Skill spawns an aura and a
 * HeroShield parented to heroBox, and SkillEnd or SkillSuspend removes them. Cooldown and charge
 * feedback on ope.fU and ope are touched only for the left-side hero. BeforeFire hides the aim
 * line and flashes a short muzzle effect.
 */
using UnityEngine;

public class Blackman_ : HeroBase
{
    public GameObject skillShowP;
    GameObject skillShow;
    public GameObject fireAcmP;
    GameObject fireAcm;

    private void Awake()
    {
        defSkin = 7001;
        defWeapon = 7001;
        weaponChangeType = 0;
        clipLengths = new float[] { 0.75f, 0.77f, 1.53f, -1, -1, 1.9f, -1 };
        
        InitData(Role.Blackman);
        DefaultAwake();

        // Assigned after DefaultAwake, so these three values are the ones in place once Awake
        // returns.
        bulScale = new float[] { 0.5f, 0.75f, 1f };
    }

    public override void AcmChanging()
    {
        try
        {
            // Stage 2 is entered only when acmTime equals acmTimes[2] exactly; a larger value
            // falls through to the stage 1 branch.
            if (ope.acmTime == acmTimes[2])
            {
                // The acmStage guard makes each stage's effects fire once per transition rather
                // than on every call.
                if (acmStage != 2)
                {
                    acmStage = 2;
                    //额外给光效
                    GameObject vfxObj = Instantiate(ope.fM.p.vFXs[7], heroBox.position + new Vector3(0, 1f, -0.4f), Quaternion.identity);
                    vfxObj.transform.SetParent(heroBox);
                    Destroy(vfxObj, 0.5f);
                    if (left)
                    {
                        ope.fillVFX.Play();
                        ope.acmAudio.Play();
                    }
                }
            }
            else if (ope.acmTime >= acmTimes[1])
            {
                if (acmStage != 1)
                {
                    acmStage = 1;
                    // The stage 0 charge effect is replaced by the stage 1 one; stage 2 keeps that
                    // effect and adds only a 0.5 second flash.
                    Destroy(acmVFX);
                    acmVFX = Instantiate(ope.fM.p.vFXs[5], heroBox.position + new Vector3(0, 1f, -0.4f), Quaternion.identity);
                    acmVFX.transform.SetParent(heroBox);
                    GameObject vfxObj = Instantiate(ope.fM.p.vFXs[6], heroBox.position + new Vector3(0, 1f, -0.4f), Quaternion.identity);
                    vfxObj.transform.SetParent(heroBox);
                    Destroy(vfxObj, 0.5f);
                    if (left)
                    {
                        ope.fillVFX.Play();
                        ope.acmAudio.Play();
                    }
                }
            }
            else
            {
                if (acmStage != 0)
                {
                    acmStage = 0;
                    AudioPlay(acmClip, true, 'W');
                    acmVFX = Instantiate(ope.fM.p.vFXs[4], heroBox.position + new Vector3(0, 1f, -0.4f), Quaternion.identity);
                    acmVFX.transform.SetParent(heroBox);
                }
            }
        }
        catch (System.Exception e)
        {
            ope.fM.fU.errorInfo.text = "Blackman 蓄力出错";
            Debug.LogError(e.Message);
        }
    }

    //释放技能
    public override void Skill()
    {
        skilling = true;
        AudioPlay(skillClip, false, 'H');
        skillVFX = Instantiate(ope.fM.p.vFXs[0], heroBox.position + new Vector3(0, 0, -0.1f), Quaternion.identity);
        skillVFX.transform.SetParent(heroBox);

        Quaternion qua = Quaternion.identity;
        if (!left)
        {
            // Right-side heroes face the other way, so the shield is turned 180 degrees about y.
            qua = Quaternion.Euler(0f, 180f, 0f);
        }
        skillShow = Instantiate(skillShowP, heroBox.position + new Vector3(0, 1f, 0), qua);
        HeroShield heroShield = skillShow.GetComponent<HeroShield>();
        heroShield.left = left;
        heroShield.owner = this;
        skillShow.transform.SetParent(heroBox);
        if (left)
        {
            ope.fU.skillTimer.Use();
        }
    }

    //技能结束(射诀后结束)
    public override void SkillEnd()
    {
        // The skilling check makes repeated calls harmless: effects are destroyed and the cooldown
        // started only once per skill.
        if (skilling)
        {
            skilling = false;
            if (skillVFX != null)//技能光圈
            {
                Destroy(skillVFX);
            }
            if (skillShow != null)//技能光盾
            {
                Destroy(skillShow);
            }
            if (left)
            {

                ope.fU.skillTimer.CoolStart();
            }
        }
    }
    //技能中断(死亡后的中断)
    public override void SkillSuspend()
    {
        if (skilling)
        {
            skilling = false;
            if (skillVFX != null)//技能光圈
            {
                Destroy(skillVFX);
            }
            if (skillShow != null)//技能光盾
            {
                Destroy(skillShow);
            }
            if (left)
            {
                ope.fU.skillTimer.CoolStart();
            }
        }
    }

    public override void BeforeFire() 
    {
        if (aimLine.enabled)
        {
            aimLine.enabled = false;
        }
        // After Destroy the field compares equal to null, so a new flash can spawn once the
        // previous 0.25 second one is gone.
        if (fireAcm == null)
        {
            fireAcm = Instantiate(fireAcmP, firePoint.transform.position + new Vector3(0, 0, -0.3f), Quaternion.identity);
            fireAcm.transform.SetParent(heroBox);
            Destroy(fireAcm, 0.25f);
        }
    }
}
