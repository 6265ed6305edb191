/*
 * Qigong hero skill that fires a shot and then makes a hidden copy of the hero appear beside the
 * opponent to punch. The constructor builds that copy once and attaches QigongPunch.
 * CreateSkillGameObject plays the firing animation, works out a height from the aim and starts
 * SetSkill, which either places and shows the copy or aborts with BreakSkill. End is shared with
 * QigongPunch, which calls it when the punch sequence finishes.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QigongSkill : HeroSkill
{
    Animator animator;
    QigongPunch qigongPunch;

    float targetX;

    public QigongSkill(ShootBehaviour shootBehaviour, string _skillname) : base(shootBehaviour, _skillname)
    {
        sound = HeroType.Qigong + "_skill";
        // Instantiates the hero's own prefab from Resources, and the copy's QigongAll renderer
        // gets a different shader.
        animator = ((GameObject)Object.Instantiate(Resources.Load(shootBehaviour.hero.GetHero().URL))).GetComponent<Animator>();
        animator.transform.Find("QigongAll").GetComponent<SkinnedMeshRenderer>().material.shader = Shader.Find("Mobile/VertexLit");
        if (animator == null)
        {
            Debug.LogError("气功师技能没有动画");
        }
        qigongPunch=animator.gameObject.AddComponent<QigongPunch>();
        qigongPunch.Init(this, shootBehaviour, shootBehaviour.operation.isLeft);

        animator.gameObject.SetActive(false);
        // The copy stays hidden until a cast, and its NullFunc component is removed.
        Object.Destroy(animator.GetComponent<NullFunc>());

        // The copy appears 1.5 units past the opponent's start point: the right start + 1.5 for a
        // left owner, the left start - 1.5 otherwise.
        if (shootBehaviour.operation.isLeft)
        {
            targetX = GameController.Instance.rightInitPosition.position.x + 1.5f;
        }
        else
        {
            targetX = GameController.Instance.leftInitPosition.position.x - 1.5f;
        }
    }

    public override void ApplySkill()
    {
        if (isTrigger == 0) return;
    }

    private void CreateSkillGameObject()
    {
        float angle = 0;
        float y = 0;
        shootBehaviour.heroCharacter.BreakCharacter();
        shootBehaviour.isShoot = true;
        shootBehaviour.fireEnd = false;
        shootBehaviour.animator.SetFloat("FireSpeed", 1f);
        Debug.LogError("Slider = " + shootBehaviour.slider);
        // Slider states 0 and 2 fire with Shot 50 and leave angle and y at 0. State 1 uses the
        // current aim.
        if (shootBehaviour.slider == 0 || shootBehaviour.slider == 2)
        {
            shootBehaviour.animator.SetFloat("Shot", 50f);
            shootBehaviour.animator.SetTrigger("Fire");
        }
        else if (shootBehaviour.slider == 1)
        {
            float speed = targetX - shootBehaviour.aimLine.transform.position.x ;
            float value = shootBehaviour.aimValue;
            shootBehaviour.animator.SetFloat("Shot", value);
            angle= shootBehaviour.GetFireAngle(value).z;
            // The height offset is tan(angle) times the horizontal distance from the aim line to
            // targetX, so 45 degrees over 6 units gives 6.
            y = Mathf.Tan(angle * Mathf.Deg2Rad) * speed ;
            shootBehaviour.aimLine.SetActive(false);
            shootBehaviour.animator.SetBool("Collimation", false);
        }
        shootBehaviour.isFireEnd = false;

        shootBehaviour.SetSliderValue(3);
        if (shootBehaviour.aimSlider != null)
        {
            shootBehaviour.aimSlider.value = 50;
        }
        shootBehaviour.ResetSliderData();
        CoroutineManager.Instance.StartCoroutine(SetSkill(angle, y));
    }
    IEnumerator SetSkill(float angle,float y)
    {
        GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Qigong.ToString(), "Qigong_skill_" + "start", shootBehaviour.aimLine.transform.position, Quaternion.Euler(0, (shootBehaviour.operation.isLeft ? 0 : 180), angle * shootBehaviour.playerNormal)).Play(null,2);

        float posy = shootBehaviour.transform.position.y+y;
        yield return new WaitForSeconds(0.2f);

        // Only heights strictly between -3.2 and 4.2 are used, and low ones are raised to -2.3.
        // For example, -2.8 becomes -2.3, while 5 cancels the skill.
        if (posy < 4.2f && posy > -3.2f)
        {
            posy = Mathf.Max(posy, -2.3f);

            animator.transform.position = new Vector3(targetX, posy, shootBehaviour.transform.position.z);

            animator.gameObject.SetActive(true);
            animator.SetTrigger("Skill");
            
        }
        else
        {
            BreakSkill();
        }
        // Runs after the 0.2 second wait, whether or not the copy appeared.
        shootBehaviour.SetSliderValue(0);
        shootBehaviour.aimLine.SetActive(false);

        if (shootBehaviour.animator.GetBool("Collimation"))
            shootBehaviour.animator.SetBool("Collimation", false);
    }

    public override void BreakSkill()
    {
        End();
        shootBehaviour.SetSliderValue(0);
    }

    public void End()
    {
        // Clearing the trigger keeps a pending Skill trigger from firing the next time the copy is
        // enabled.
        animator.ResetTrigger("Skill");

        isTrigger = 0;
        DestroyEffect();
    }

    public override void GetBullet(Bullet bullet)
    {

    }

    public override bool IsTriggerSkill()
    {
        // Usable only when no cast is running, the owner is not hit and move energy covers
        // consume.
        return isTrigger == 0 && !shootBehaviour.isHit && !(moveBehaviour.currentMoveEnergy < consume);
    }

    public override void Reset()
    {
        isTrigger = 0;
        moveBehaviour.StartRecoverEnergy();
    }
}
