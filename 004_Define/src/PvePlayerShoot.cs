/*
 * PvE shooter that aims and fires by itself instead of from slider input. slider acts as a small
 * state machine: InIdle moves it from 0 to 1 and calls Aim, which starts FireStart. FireStart
 * turns toward the nearest enemy or boss and sets slider to 2, then Update fires and sets it back
 * to 0. Pickup methods raise ammo, health, damage and fire speed during a run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;

/// <summary>
/// PVE模式枪组件
/// </summary>
public class PvePlayerShoot : ShootBehaviour
{
    /// <summary>
    /// 基础伤害
    /// </summary>
    private int baseDamage;
    /// <summary>
    /// 加成效果
    /// </summary>
    private float add;
    private void Start()
    {
        OnStart();
    }
    protected override void OnStart()
    {
        // Eps is set to whichever player is not this one, and only when a right player exists.
        if (GameController.Instance.rightPlayer != null)
        {
            Eps = GameController.Instance.leftPlayer != moveBehaviour ? GameController.Instance.leftPlayer :
            GameController.Instance.rightPlayer;
        }

        // Transform.Find returns null for a missing child, so both Hp and Skill children must
        // exist or this line throws.
        hpPos = transform.Find("Hp").transform;
        skillPos = transform.Find("Skill").transform;
        colliders = GetComponentsInChildren<BoxCollider>();
        // With NoAction the aim line sits two levels under a rotating aimParent, so the
        // grandparent's scale is reset; otherwise the parent's is.
        if (aimAction == AimAction.NoAction)
        {
            aimParent = GetComponentInChildren<AimParent>().transform;
            aimLine.transform.parent.parent.localScale = Vector3.one;
        }
        else
        {
            aimLine.transform.parent.localScale = Vector3.one;
        }
        firePoint = GetComponentInChildren<FirePoint>().transform;
        firePoint.transform.localPosition = hero.GetHero().FirePoint;
        aimLine.SetActive(false);
        headSpine = GetComponentInChildren<HeadSpine>().transform;
        bodySpine = GetComponentInChildren<BodySpine>().transform;
        fireUpAngleOffect = playerProperty.UpAngle / 50;
        fireDownAngleOffect = playerProperty.DownAngle / 50;
        DLG = gameObject.AddComponent<Dialog>();
        DLG.heroType = hero;
        uiDisplay = Object.Instantiate(Resources.Load<UiDisplay>("UiDisplay"),
            UiController.Instance.HpParent);
        uiDisplay.InitHp(operation.isLeft);
        tower = operation.isLeft ? TowerManager.Instance.LeftTower : TowerManager.Instance.RightTower;
    }

    public override void Init(Transform parent, IHeroType hero, Operation operation, int Index, params Talent[] talents)
    {
        base.Init(parent, hero, operation, Index, talents);
        // Flat damage comes from this hero type's weapon entry, then is scaled and truncated:
        // attack 40 with atkIncrease 0.25 gives (int)(40 * 1.25) = 50.
        extraAttributes.addDamage = HeroListInfo.Instance.graduate.weaponInfo[hero.GetHero().HeroType].Attack;
        extraAttributes.addDamage = (int)(extraAttributes.addDamage * (HeroListInfo.Instance.graduate.atkIncrease + 1));
        Debug.Log(HeroListInfo.Instance.graduate.weaponInfo.ContainsKey(hero.GetHero().HeroType) + "    " + hero.GetHero().HeroType);
        baseDamage = (int)extraAttributes.addDamage;
        // The shooter starts with no capacity and no rounds; AddBulletNum pickups supply them.
        bulletCapacity = 0;
        currentBulletNum = 0;
    }

    protected override void InitHp(bool isLeft)
    {
        // Max health is scaled by the current rank's HPAdd and by 1 plus hpIncrease, then
        // truncated: 1000 * 1.2 * 1.1 = 1320. The shooter starts at full health.
        hp = (int)(hp * Fame.set[RankFameManager.Instance.CurrentRank].HPAdd * (1 + HeroListInfo.Instance.graduate.hpIncrease));
        currnetHp = hp;
    }

    public void AddBulletNum()
    {
        // Capacity grows by one up to 24, and the loaded count grows with it but never passes
        // capacity: 24/23 becomes 24/24.
        bulletCapacity++;
        bulletCapacity = Mathf.Min(bulletCapacity, 24);
        currentBulletNum++;
        currentBulletNum = Mathf.Min(currentBulletNum, bulletCapacity);
        uiDisplay.SetBulletNum(bulletCapacity);
        uiDisplay.SetBulletImage(currentBulletNum);
    }

    public void AddHp() 
    {
        // Heals 30% of max health, truncated, clamped at max: at 900 of 1000 the result is 1000,
        // not 1200.
        currnetHp += (int)(hp * 0.3f);
        currnetHp = Mathf.Min(currnetHp, hp);
        uiDisplay.SetHeamal(currnetHp / hp);
    }

    public void AddDamage()
    {
        // Bonuses add rather than compound: three calls with baseDamage 50 give add 0.3 and
        // addDamage 65.
        add += 0.1f;
        extraAttributes.addDamage = baseDamage * (1 + add);
    }

    public void AddFireSpeed()
    {
        // Fire speed compounds by 5% per call, so two calls give 1.1025.
        extraAttributes.fireSpeed *= 1.05f;
    }

    public override void GetAimSliderValue(float value)
    {

    }

    public override void OnSliderDown()
    {

    }

    public override void OnSliderUp()
    {
    }

    public override void OnTakeDamage(float damage, bool ishit, bool ishead, bool igonre)
    {
        // A shooter already at zero ignores further hits, so Die and the hero exchange run only
        // once.
        if (currnetHp <= 0)
        {
            return;
        }

        isHead = ishead;
        currnetHp -= (int)damage;
        UiController.Instance.DisplayDataShow(operation.isLeft, headSpine.position, "-" + (int)damage, 0.6f);
        uiDisplay.ReduceHaemal(currnetHp / hp);

        // Health is clamped to zero before Die and the exchange. The head sound and hit reaction
        // play only when the shooter survives.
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

    protected override void Update()
    {
        base.Update();
        // Slider 2 means FireStart has finished aiming. Firing here and returning to 0 lets InIdle
        // start the next cycle.
        if (this.slider == 2)
        {
            Fire();
            slider = 0;
            aimLine.SetActive(false);
        }
    }

    protected override void InIdle()
    {
        base.InIdle();
        if (slider == 0)
        {
            if (EnemyManager.Instance.Boss != null || EnemyManager.Instance.enemyGroup.Count > 0)
            {
                // Aiming starts only with an enemy or boss present, either a loaded round or zero
                // capacity, and isEnable false.
                if (currentBulletNum > 0 || bulletCapacity == 0)
                {
                    if (isEnable == false)
                    {
                        SetSliderValue(1);
                        Aim();
                    }
                }
            }
        }
    }

    public override void Aim()
    {
        if (canNotAim)
        {
            aimValue = Mathf.Clamp(aimValue, playerProperty.MinAimValue, playerProperty.MaxAimValue);
            moveBehaviour.StateChange(PlayerState.Aim);
            if (!animator.GetBool("Collimation"))
            {
                animator.SetBool("Collimation", true);
            }
            animator.SetFloat("Aim", aimValue);
            if (moveBehaviour.canNotAimLineShow && isEnable)
            {
                aimLine.SetActive(true);
            }

            if (aimAction == AimAction.NoAction)
            {
                aimParent.eulerAngles = GetFireAngle(aimValue);
            }
        }

        if (isEnable == false)
        {
            StartCoroutine("FireStart");
        }
    }

    IEnumerator FireStart()
    {
        // Waits 0.3 s, then waits until animator layer 0 is in the aim blend state, so the turn
        // starts from the aiming pose.
        yield return new WaitForSeconds(0.3f);
        while (!animator.GetCurrentAnimatorStateInfo(0).IsName("AimBlend Tree 0"))
        {
            yield return null;
        }
        Vector3 direction = firePoint.right.normalized;

        while (true)
        {
            List<Enemy> enemyList = EnemyManager.Instance.enemyGroup;
            // The boss is the default target, and an enemy replaces it only when strictly closer.
            // With no boss, the 1000000 start lets any enemy win.
            Transform targetTransform = EnemyManager.Instance.Boss != null ?
                EnemyManager.Instance.Boss.transform : null;
            float distance = EnemyManager.Instance.Boss != null ?
                Vector3.Distance(EnemyManager.Instance.Boss.transform.position, firePoint.position) : 1000000;
            foreach (Enemy e in enemyList)
            {
                float Di = Vector3.Distance(e.transform.position, firePoint.position);
                if (distance> Di)
                {
                    distance = Di;
                    targetTransform = e.transform;
                }
            }
            float targetValue = 0;
            if (targetTransform != null)
            {
                Vector3 p = targetTransform.position;
                p.z = firePoint.position.z;
                // Angle in degrees between the captured direction and the line from target to fire
                // point, with the target moved to the fire point's z.
                float angle = Mathf.Acos(Vector3.Dot(direction, (firePoint.position - p).normalized)) * Mathf.Rad2Deg;
                targetValue = GetAimValue(angle, targetTransform.position.y - firePoint.position.y > 0);
                if (targetValue < playerProperty.MinAimValue)
                {
                    targetValue = playerProperty.MinAimValue;
                }
                // A target at or beyond the shooter's x ends the loop without turning, but the
                // shot is still released below.
                if (targetTransform.position.x >= transform.position.x)
                {
                    break;
                }
            }
            else
            {
                break;
            }
            float normal = Mathf.Sign(targetValue - aimValue);
            // Turns at most 60 aim units per second. At 50 fps each frame moves 1.2, so going from
            // 10 to 40 takes about 25 frames, with a snap once within 0.1.
            aimValue += normal * Mathf.Min(60 * Time.deltaTime, Mathf.Abs(targetValue - aimValue));
            animator.SetFloat("Aim", aimValue);
            if (Mathf.Abs(targetValue - aimValue) <= 0.1f)
            {
                aimValue = targetValue;
                animator.SetFloat("Aim", targetValue);
                break;
            }
            yield return null;
        }
        SetSliderValue(2);
    }

    public override void CreateBullet()
    {
        // playerHeight still holds the y stored after the previous shot, so this becomes the drift
        // since then: 2.0 to 2.3 gives 0.3.
        playerHeight = transform.position.y - playerHeight; //射击期间角色上下浮动偏移

        FirePoint.z = 0;
        FirePoint.y += playerHeight;
        if (bulletSkin.FireEffect != null)
        {
            //特效
            GenericityPool<Effect>.GetGameObject("BattleGround", bulletProperty.heroName,
                bulletSkin.FireEffect, FirePoint, operation.GetEffectEuler(FireAngle)).Play();
        }

        //子弹预处理
        bool isOnGround = false;
        List<Enemy> list = EnemyManager.Instance.enemyGroup;
        Enemy tempEnemy = null;
        //遍历小怪
        foreach (Enemy e in list)
        {
            // The first enemy in list order whose width-by-heigh box around its position contains
            // the muzzle takes flat addDamage directly, and no bullet is spawned.
            if (Mathf.Abs(this.FirePoint.x - e.transform.position.x) < e.width)
            {
                if (Mathf.Abs(FirePoint.y - e.transform.position.y) < e.heigh)
                {
                    tempEnemy = e;
                    isOnGround = true;
                    break;
                }
            }
        }
        //击中小怪
        if (isOnGround)
        {
            tempEnemy.TakeDamage(extraAttributes.addDamage);
            GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Monster_Hit",
            FirePoint, Quaternion.identity).Play(null, 1f);
        }
        else //生成子弹
        {
            Singleton<BulletManager>.Instance
                .CreateBullet(bulletProperty.heroName, bulletSkin.BulletSKIN, FirePoint, operation.GetBulletEuler(FireAngle))
                .Fire(this);
        }

        playerHeight = transform.position.y; //射击期间角色浮动偏移校正
    }

    public override void Close()
    {
        isEnable = false;
        // If aiming was in progress, slider 2 makes the next Update fire.
        if (slider == 1)
        {
            SetSliderValue(2);
        }
        currentPlayerState = moveBehaviour.GetPlayerState();
        aimLine.SetActive(false);
        currentPlayerState = PlayerState.Idle;
    }

    public override void Reset()
    {
        isEnable = true;
        moveBehaviour.playerOperationPanel.Init(moveBehaviour);
        moveBehaviour.playerOperationPanel.Break();
        // Same release as in Close, done after the operation panel is rebuilt for this mover.
        if (slider == 1)
        {
            SetSliderValue(2);
        }
        moveBehaviour.StateChange(currentPlayerState);
        haemalStrand.ChangeIcon(hero.GetHero().HeroType);
    }
}
