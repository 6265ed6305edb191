/*
 * A fire-casting hero: Awake fills default skin, weapon, clip lengths and bullet scales, then runs
 * the base setup. AcmChanging is called repeatedly while charging; it compares ope.acmTime with
 * the acmTimes thresholds and uses acmStage so stage effects spawn only on entering a stage. Skill
 * spawns effects and a state indicator, then starts a 2.5-second coroutine kept in enu.
 * SkillSuspend stops that coroutine; each ending path clears effects and starts the cooldown only
 * while skilling is still true, so the cleanup runs once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Firemagic_ : HeroBase
{
    public GameObject acmEnergyVFXP;
    GameObject skillShow;
    IEnumerator enu;

    public Firemagic_()
    {
    }

    void Awake()
    {
        defSkin = 4001;
        defWeapon = 4001;
        weaponChangeType = 0;
        clipLengths = new float[7] { 0.7f, 0.93f, 1.53f, -1, -1, -1, -1 };
        InitData(Role.Firemagic);
        DefaultAwake();
        bulScale = new float[3] { .5f, .75f, 1f };
    }

    public override void AcmChanging()
    {
        try
        {
            // 蓄力到最大
            if (ope.acmTime >= acmTimes[2])
            {
                // Effects spawn only on the call that enters stage 2; later calls at this stage
                // only move acmVFX2.
                if (acmStage != 2)
                {
                    acmStage = 2;

                    // Short burst parented to heroBox so it follows the hero, removed after 0.5 s;
                    // the stage-1 aura in acmVFX stays.
                    GameObject acm = Object.Instantiate(ope.fM.p.vFXs[7], heroBox.position + new Vector3(0, 1f, -0.4f), Quaternion.identity);
                    acm.transform.SetParent(heroBox);
                    Object.Destroy(acm, 0.5f);

                    // The fill effect and charge audio play only for the left hero.
                    if (left)
                    {
                        ope.fillVFX.Play();
                        ope.acmAudio.Play();
                    }
                }
            }
            // 蓄力2
            else if (ope.acmTime >= acmTimes[1])
            {
                if (acmStage != 1)
                {
                    acmStage = 1;

                    // Swaps the stage-0 aura for the stage-1 aura so only one aura is attached.
                    Object.Destroy(acmVFX);
                    acmVFX = Object.Instantiate(ope.fM.p.vFXs[5], heroBox.position + new Vector3(0, 1f, -0.4f), Quaternion.identity);
                    acmVFX.transform.SetParent(heroBox);

                    GameObject acm = Object.Instantiate(ope.fM.p.vFXs[6], heroBox.position + new Vector3(0, 1f, -0.4f), Quaternion.identity);
                    acm.transform.SetParent(heroBox);
                    Object.Destroy(acm, 0.5f);

                    if (left)
                    {
                        ope.fillVFX.Play();
                        ope.acmAudio.Play();
                    }
                }
            }
            // 蓄力一
            else
            {
                if (acmStage != 0)
                {
                    acmStage = 0;

                    // Spawns the aura, energy effect and charge sound only when no aura exists, so
                    // re-entering stage 0 with an aura still alive adds no copies.
                    if (acmVFX == null)
                    {
                        AudioPlay(acmClip, true, 'W');

                        acmVFX = Object.Instantiate(ope.fM.p.vFXs[4], heroBox.position + new Vector3(0, 1f, -0.4f), Quaternion.identity);
                        acmVFX.transform.SetParent(heroBox);

                        acmVFX2 = Object.Instantiate(acmEnergyVFXP, firePoint.position, Quaternion.identity);
                        acmVFX2.transform.SetParent(heroBox);
                    }
                }
            }
            // The energy effect is parented to heroBox but is set to firePoint's position on every
            // call.
            if (acmVFX2 != null) acmVFX2.transform.position = firePoint.position;
        }
        catch (System.Exception e) { ope.fM.fU.errorInfo.text = "Firemagic 蓄力出错"; Debug.LogError(e.Message); }
    }

    public override void Skill()
    {
        skilling = true;

        AudioPlay(skillClip, false, 'H');

        skillVFX = Object.Instantiate(ope.fM.p.vFXs[0], heroBox.position + new Vector3(0, 0, -0.1f), Quaternion.identity);
        skillVFX.transform.SetParent(heroBox);

        if (left)
        {
            ope.fU.skillTimer.Use();
        }

        // For the right-side hero the offset is mirrored, e.g. (0.3, 0.5, -0.4) becomes (-0.3,
        // 0.5, -0.4), and the next lines flip the indicator's x scale.
        Vector3 v = new Vector3(0.3f, 0.5f, -0.4f);
        if (!left) v = new Vector3(-v.x, v.y, v.z);
        skillShow = Object.Instantiate(ope.fM.p.heroStates[7], heroBox.position + v, Quaternion.identity);
        if (!left) skillShow.transform.localScale = new Vector3(-1, 1, 1);
        skillShow.transform.SetParent(heroBox);

        // The running coroutine is kept in enu so SkillSuspend can stop it.
        StartCoroutine(enu = SkillEndByTime(2.5f));
    }

    public override void SkillEnd()
    {
        // Logs an error on every call but still does the same cleanup as the other ending paths.
        Debug.LogError("Firemagic SkillEnd 不该调用");
        if (skilling)
        {
            skilling = false;

            if (skillVFX != null) Destroy(skillVFX);
            if (skillShow != null) Destroy(skillShow);

            if (left)
            {
                ope.fU.skillTimer.CoolStart();
            }
        }
    }

    public override void SkillSuspend()
    {
        // If enu is null, Skill never started the timer; the error is reported but cleanup still
        // runs.
        if (enu != null)
            StopCoroutine(enu);
        else
        {
            ope.fM.fU.errorInfo.text = "Firemagic enu is null";
            Debug.LogError("Firemagic enu is null");
        }

        if (skilling)
        {
            skilling = false;

            if (skillVFX != null) Destroy(skillVFX);
            if (skillShow != null) Destroy(skillShow);

            if (left)
            {
                ope.fU.skillTimer.CoolStart();
            }
        }
    }

    IEnumerator SkillEndByTime(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        // If SkillSuspend already ended the skill, skilling is false and nothing is cleaned up or
        // cooled down twice.
        if (skilling)
        {
            skilling = false;

            if (skillVFX != null) Destroy(skillVFX);
            if (skillShow != null) Destroy(skillShow);

            if (left)
            {
                ope.fU.skillTimer.CoolStart();
            }
        }
    }
}
