/*
 * Sets this hero's defaults and implements a staged charge and a delayed projectile skill.
 * AcmChanging moves acmStage through 0, 1 and 2 as ope.acmTime passes the acmTimes thresholds,
 * swapping charge effects on heroBox and playing fill feedback for the left side. Skill places a
 * start effect along the fire angle. After 0.15 seconds it spawns a QigongSkill_ aimed at the
 * opposite fighter, which later calls SkillEnd back. ChangeWeapon applies one weapon material to
 * all four renderers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Qigong_ : HeroBase
{
    public GameObject acmEnergyVFXP;

    public QigongSkill_ QigongSkillP;

    public GameObject skillStartP;

    public MeshRenderer downRRen;
    public MeshRenderer upLRen;
    public MeshRenderer downLRen;


    private void Awake()
    {
        defSkin = 9001;
        defWeapon = 9001;
        skillAct = true;
        weaponChangeType = 0;
        clipLengths = new float[] { 1, 0.47f, 1.9f, -1, -1, -1, 1f };
        InitData(Role.Qigong);
        DefaultAwake();
        // Assigned after InitData and DefaultAwake, so these three values are the ones in place
        // when Awake finishes.
        bulScale = new float[] { 0.5f, 0.75f, 1f };
    }

    public override void AcmChanging()
    {
        try
        {
            // Thresholds are checked highest first, so a time at or above acmTimes[2] selects
            // stage 2 even though it also passes acmTimes[1]. The acmStage guards make each
            // stage's effects run once per transition rather than on every call.
            if (ope.acmTime >= acmTimes[2])
            {
                if (acmStage != 2)
                {
                    acmStage = 2;
                    GameObject enargy1 = Instantiate(ope.fM.p.vFXs[7], heroBox.position + new Vector3(-0.18f, 0.68f, -0.4f), Quaternion.identity);
                    enargy1.transform.SetParent(heroBox);
                    Destroy(enargy1, 0.5f);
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

                    // The stage-0 effect is replaced rather than stacked. Stage 2 keeps the
                    // stage-1 acmVFX and only adds a half-second burst.
                    Destroy(acmVFX);
                    acmVFX = Instantiate(ope.fM.p.vFXs[5], heroBox.position + new Vector3(-0.18f, 0.68f, -0.4f), Quaternion.identity);
                    acmVFX.transform.SetParent(heroBox);
                    GameObject enargy1 = Instantiate(ope.fM.p.vFXs[6], heroBox.position + new Vector3(-0.18f, 0.68f, -0.4f), Quaternion.identity);
                    enargy1.transform.SetParent(heroBox);
                    Destroy(enargy1, 0.5f);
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
                    acmVFX = Instantiate(ope.fM.p.vFXs[4], heroBox.position + new Vector3(-0.18f, 0.68f, -0.4f), Quaternion.identity);
                    acmVFX.transform.SetParent(heroBox);
                    acmVFX2 = Instantiate(acmEnergyVFXP, heroBox.position + new Vector3(-0.18f, 0.68f, -0.4f), Quaternion.identity);
                    acmVFX2.transform.SetParent(heroBox);
                }
            }
        }
        catch (System.Exception e)
        {
            ope.fM.fU.errorInfo.text = "Qigong 蓄力出错";
            Debug.LogError(e.Message);
        }
    }

    public override void Skill()
    {
        skilling = true;
        NetPlay(Clip.Skill);
        float pY = 0;
        Quaternion q;
        if (left)
        {
            pY = 17.2f;
            q = Quaternion.Euler(0, 0, fireAngle);
        }
        else
        {   
            pY = -17.2f;
            q = Quaternion.Euler(0, 0, -1 * fireAngle);
        }

        // The start point lies 17.2 units out horizontally and rises by 17.2 * tan(fireAngle). For
        // example, fireAngle 30 gives about 9.93, so pos is offset by (±17.2, 9.93, 0).
        float Hight = Mathf.Abs(pY) * Mathf.Tan(fireAngle * Mathf.PI / 180);
        Vector3 pos = transform.position + new Vector3(pY, Hight, 0);
        GameObject startObj = Instantiate(skillStartP, pos + new Vector3(0, 0.7f, 0), q);
        if(left) startObj.transform.localScale = new Vector3(-1, 1, 1);
        else startObj.transform.localScale = new Vector3(1, 1, 1);
        Destroy(startObj, 1);
        FireReset();
        AudioPlay(skillClip, false, 'H');
        // pos is captured before the delay, so the projectile appears where the start effect was
        // placed even if the hero moves in the meantime.
        StartCoroutine(SkillCtn(0.15f, pos));

        if (left) ope.fU.skillTimer.Use();
    }

    IEnumerator SkillCtn(float waitTime,Vector3 pos)
    {
        yield return new WaitForSeconds(waitTime);
        Quaternion q;
        if (left)
            q = Quaternion.Euler(0, 90, 0);
        else 
            q = Quaternion.Euler(0, -90, 0);

        QigongSkill_ newObj = Instantiate(QigongSkillP, pos + new Vector3(0, 0, -0.5f), q);
        if (left)
        {
            newObj.transform.localScale = new Vector3(-1, 1, 1);
            // The left side targets fM.enemy and the other side targets fM.player. oppoT is the
            // position QigongSkill_ uses for its hit checks and hit effects.
            newObj.oppoT = ope.fM.enemy.transform;
        }
        else newObj.oppoT = ope.fM.player.transform;
        newObj.fM = ope.fM;
        newObj.left = ope.left;
        newObj.master = this;
    }

    public override void SkillEnd()
    {
        if (skilling)
        {
            skilling = false;
            // This is reached from QigongSkill_.End, which destroys the projectile itself, so only
            // the flag and the cooldown are handled here.
            if (left) ope.fU.skillTimer.CoolStart();
        }
    }

    public override void SkillSuspend()
    {
        if (skilling)
        {
            skilling = false;
            NetPlay(Clip.Idle);
            if (left) ope.fU.skillTimer.CoolStart();
        }
    }

    public override void ChangeWeapon(int id)
    {
        // An id missing from weaponIds gives -1 and leaves every material unchanged.
        int index = ope.fU.getIndexById(ope.fM.p.weaponIds, id);
        if (index == -1)
        {
            Debug.Log("WeaponIds is Error! index:" + index + " id:" + id);
            return;
        }

        weaponRen.material = ope.fM.p.weaponMats[index];
        downRRen.material = ope.fM.p.weaponMats[index];
        upLRen.material = ope.fM.p.weaponMats[index];
        downLRen.material = ope.fM.p.weaponMats[index];
    }
}
