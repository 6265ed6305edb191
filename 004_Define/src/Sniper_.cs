/*
 * Sets this hero's defaults, a charge that lengthens the aim line, and a timed skill. AcmChanging
 * grows lengthScale by addFactor until acmTimes[2] and plays fill feedback on entering stages 1
 * and 2. ShowAimLine draws the line from firePoint scaled by lengthScale, and FireReset restores
 * lengthScale, stage and angle. Skill starts a 2.5-second coroutine held in enu; SkillSuspend
 * stops that coroutine before doing the same cleanup it would have done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sniper_ : HeroBase
{
    
    public GameObject skillShowP;
    private GameObject skillShow;
    private float addFactor;

    private IEnumerator enu;

    private float lengthScale;

    private void Awake()
    {
        defSkin = 1;
        defWeapon = 1;
        weaponChangeType = 1;
        lengthScale = 1.0f;
        // The raw value is divided by 10000, so a raw 500 gives addFactor 0.05. Each AcmChanging
        // call then adds 5% of the base length.
        addFactor = Data.RawRole[HeroType.Sniper].WeaponInfo.AimLineASX / 10000f;
        clipLengths = new float[] { 1.43f, 1.2f, 1.53f, -1, -1, 1.4f, -1 };
        InitData(Role.Sniper);
        DefaultAwake();
    }

    public override void AcmChanging()
    {
        if (ope.acmTime < acmTimes[2])
        {
            // Growth is per call, not per second, so the final length depends on how many calls
            // occur before acmTimes[2]. With no stage-0 branch, acmStage stays at FireReset's -1
            // until acmTimes[1] is reached.
            lengthScale += addFactor;
        }
       
        if (ope.acmTime >= acmTimes[2])
        {
            if (acmStage != 2)
            {
                acmStage = 2;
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
                if (left)
                {
                    ope.fillVFX.Play();
                    ope.acmAudio.Play();
                }
            }
        }
    }

    protected override void ShowAimLine()
    {
        Vector3 start = new Vector3(firePoint.position.x, firePoint.position.y, 0);
        aimLine.SetPosition(0, start);

        Vector3 dir;
        // The right side negates firePoint.right so that the line points the other way. z is
        // zeroed in both the start point and the direction.
        if (ope.left) dir = new Vector3(firePoint.right.x, firePoint.right.y, 0);
        else dir = new Vector3(-firePoint.right.x, -firePoint.right.y, 0);

        float len = length * ope.lengthFactor;
        start += dir * len* lengthScale;
        aimLine.SetPosition(1, start);

        if (curAngleOffset == 0)
        {
            aimLine.widthMultiplier = 0.08f;
        }
        else
        {
            // The width is the spread at distance len, 2 * tan(curAngleOffset) * len, and excludes
            // lengthScale. For example, 5 degrees and len 10 give 2 * 0.0875 * 10 ≈ 1.75.
            float width = Mathf.Tan(curAngleOffset * Mathf.PI / 180) * len;
            width = width * 2;
            aimLine.widthMultiplier = width;
        }

        if (curAngleOffset == 0)
        {
            if (aimLine.material != ope.fM.p.lineMaterial[0])
            {
                aimLine.material = ope.fM.p.lineMaterial[0];
            }
        }
        else
        {
            if (aimLine.material != ope.fM.p.lineMaterial[1])
            {
                aimLine.material = ope.fM.p.lineMaterial[1];
            }
        }
    }

    public override void Skill()
    {
        skilling = true;
        AudioPlay(skillClip, false, 'H');
        skillVFX = Instantiate(ope.fM.p.vFXs[0], heroBox.position+new Vector3(0,0,-0.1f), Quaternion.identity);
        skillVFX.transform.SetParent(heroBox);
        if (left) ope.fU.skillTimer.Use();
        // enu keeps the coroutine handle so that SkillSuspend can stop it. Otherwise the timer
        // would later rerun the cleanup and start the cooldown again.
        StartCoroutine(enu = SkillEndByTime(2.5f));
    }

    public override void SkillEnd()
    {
        Debug.LogError("Sniper SkillEnd 不该调用");
        if (skilling)
        {
            skilling = false;      
            if (skillVFX != null) Destroy(skillVFX);
            if (skillShow != null) Destroy(skillShow);
            if (left) ope.fU.skillTimer.CoolStart();
        }
    }

    public override void SkillSuspend()
    {
        if (enu != null)
        {
            StopCoroutine(enu);
        }
        else
        {
            ope.fM.fU.errorInfo.text = "Sniper enu is null";
            Debug.LogError("Sniper enu is null");
        }
        if (skilling)
        {
            skilling = false;
            if (skillVFX != null) Destroy(skillVFX);
            if (skillShow != null) Destroy(skillShow);
            if (left) ope.fU.skillTimer.CoolStart();
        }
    }

    IEnumerator SkillEndByTime(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        skilling = false;
        if (skillVFX != null) Destroy(skillVFX);
        if (skillShow != null) Destroy(skillShow);
        if (left) ope.fU.skillTimer.CoolStart();
    }

    public override void FireReset()
    {
        ope.AimingRestart();

        if (acmVFX != null) Destroy(acmVFX);

        if (acmVFX2 != null) Destroy(acmVFX2);

        if (ope.accumulate != null && ope.accumulate.enabled) ope.accumulate.gameObject.SetActive(false);
        if (aimLine.enabled) aimLine.enabled = false;
        if (left && ope.sensitive.gameObject.activeSelf) ope.sensitive.gameObject.SetActive(false);
        fireAngle = 0;
        acmStage = -1;
        // lengthScale returns to 1 so the next charge starts from the base length.
        lengthScale = 1;
        curBulSpd = bulSpeeds[0];
        axis.localRotation = Quaternion.identity;
    }
}
