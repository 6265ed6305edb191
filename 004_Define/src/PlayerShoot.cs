using UnityEngine;

/// <summary>
/// PVP和本地对战的枪组件：由操作面板或瞄准滑条控制瞄准，松开后开火
/// </summary>
public class PlayerShoot : ShootBehaviour
{
    private void Start()
    {
        aimSlider = operation.isLeft ? UiController.Instance.leftAimSlider : UiController.Instance.rightAimSlider;
        OnStart();
        SetAimSlider();
    }

    protected override void Update()
    {
        base.Update();
        // slider 1 keeps aiming; 2 is a fire request, which fires once and returns to rest.
        if (slider == 1)
        {
            Aim();
        }
        else if (slider == 2)
        {
            Fire();
            slider = 0;
        }
    }

    protected override void Fire()
    {
        base.Fire();
        if (GameController.connected && operation.isLeft)
        {
            Net_out.Fire(FireAngle.z);
        }
    }

    public override void OnSliderDown()
    {
        if (!isEnable || !moveBehaviour.shootBehaviourEnabled || !CanNotAimEnter())
        {
            return;
        }
        SetSliderValue(1);
        sliderDownValue = aimSlider.value;
    }

    /// <summary>
    /// The aim follows the slider's movement since the press: 50 is level.
    /// </summary>
    public override void GetAimSliderValue(float value)
    {
        if (slider != 1 || sliderDownValue < 0)
        {
            return;
        }
        currentSliderValue = value;
        aimValue = 50 + value - sliderDownValue;
    }

    public override void OnSliderUp()
    {
        if (slider == 1 && sliderDownValue >= 0)
        {
            SetSliderValue(2);
        }
        sliderDownValue = -1;
        aimSlider.value = 50;
    }

    /// <summary>
    /// Hit talents run first and may change damage or block the hit reaction; they are reset after.
    /// </summary>
    public override void OnTakeDamage(float damage, bool ishit, bool ishead, bool igonre)
    {
        if (isDie || !canNotTakeDamage)
        {
            return;
        }
        isHead = ishead;
        this.damage = damage;
        ExecuteTalent(TalentType.Hit);
        currnetHp -= this.damage;
        haemalStrand.ReduceHaemal(currnetHp, hp);
        UiController.Instance.DisplayDataShow(operation.isLeft, headSpine.position, "-" + (int)this.damage, 0.6f);
        if (currnetHp <= 0)
        {
            currnetHp = 0;
            Die();
            moveBehaviour.ExChangeHeroByDie();
        }
        else
        {
            if (ishead)
            {
                SoundManager.instance.Play(heroSkin.HeadHitSound);
            }
            if (ishit)
            {
                Hit();
            }
        }
        ResetTalent(TalentType.Hit);
        isHead = false;
    }
}
