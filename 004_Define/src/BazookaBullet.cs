/*
 * Drives the bazooka rocket. Fire sets the rocket's damage from the shooter's bonuses and
 * registers the first rocket with the skill. ClientUpdate moves the rocket along a path bent by
 * gravity. Once the rocket passes its side's threshold, Split waits and then replaces it with
 * three half-size rockets fired from the up, centre and down muzzles. skill.isTrigger is shared
 * state: 0 before any rocket, 1 once the first rocket registers, and 2 after a split or a finished
 * collision, so child rockets never register again. CollisionEnd hides the trail, freezes the
 * rocket and hands it back to BulletManager after 0.3 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 十连的子弹
/// </summary>
public class BazookaBullet : Bullet
{
    [SerializeField]
    GameObject childBullet;//分裂的子弹
    [SerializeField]
    float splitAngle;//分裂的角度偏移
    [SerializeField]
    float wait;//等待分裂时间
    /// <summary>
    /// Per-level damage values parsed from BulletBodyDmg; the first one also sets _bodyDamage.
    /// </summary>
    float[] damage;//击中敌人的伤害
    /// <summary>
    /// Each damage value plus the shooter's addDamage, truncated to int, handed to every hit effect
    /// through SetProperty.
    /// </summary>
    int[] effectDamage;
    [SerializeField]
    float[] smallDamage;//击中敌人分裂的伤害
    [SerializeField]
    Transform up;//上方的枪口
    [SerializeField]
    Transform down;//下方的枪口
    [SerializeField]
    AudioSource audioSource;//音效
    /// <summary>
    /// Set to +1 when the shooter is on the left and -1 otherwise; it chooses which x threshold
    /// Split checks.
    /// </summary>
    float normal;
    /// <summary>
    /// Holds the shooter from the most recent Fire call.
    /// </summary>
    public ShootBehaviour initialSB;

    public BazookaBullet()
    {
        Init();
    }
    protected override void Init()
    {
        bulletType = BulletType.Bullet;
    }
    protected override void Start()
    {
        base.Start();
    }
    /// <summary>
    /// 重力下坠
    /// </summary>
    protected override void ClientUpdate()
    {
        // Destroy sets currentSpeed to zero, which freezes the rocket during its final 0.3
        // seconds.
        if (currentSpeed == 0)
            return;
        moveSpeed = moveSpeed.normalized * currentSpeed;
        // gravity builds up across calls: with _gravity 10 and a fixedDeltaTime of 0.02, gravity.y
        // drops by 0.2 each call, so the path bends further down every step.
        gravity.y -= _gravity * Time.fixedDeltaTime;
        transform.position += (moveSpeed + gravity) * Time.fixedDeltaTime;
        // Pointing transform.right along the combined velocity keeps the rocket's nose on its
        // curved path.
        transform.right = (moveSpeed + gravity).normalized;
    }
    /// <summary>
    /// 设置子弹的属性
    /// </summary>
    protected override void SetBulletProperty(PlayerProperty pp)
    {
        // Only the first call parses the property, so a pooled bullet keeps the values it parsed
        // before.
        if (playerProperty != null)
            return;
        playerProperty = pp;
        speed = new float[1];
        speed[0] = int.Parse(pp.BulletSpeed) + shootBehaviour.extraAttributes.addBulletSpeed;
        // For example, "30|10|5" gives damage {30, 10, 5}, an effectDamage array of length 3 and a
        // _bodyDamage of 30.
        string[] tem = pp.BulletBodyDmg.Split('|');
        damage = new float[tem.Length];
        effectDamage = new int[tem.Length];
        for (int i = 0; i < damage.Length; i++)
        {
            damage[i] = float.Parse(tem[i]);
        }
        _bodyDamage = (int)damage[0];
        _gravity = pp.BulletGravity;
    }

    /// <summary>
    /// 设置十连伤害
    /// </summary>
    /// <param name="shootBehaviour"></param>
    void SetBazookaEffectDamage(ShootBehaviour shootBehaviour)
    {
        for (int i = 0; i < damage.Length; i++)
        {
            // The bonus addDamage is added, as Bullet.Fire and BlackmanBullet add it.
            effectDamage[i] = (int)(damage[i] + shootBehaviour.extraAttributes.addDamage);
        }
    }

    /// <summary>
    /// 分裂的子弹
    /// </summary>
    public void Split()
    {
        // A left-side shooter (normal 1) splits only at x <= -0.5 and a right-side shooter only at
        // x >= 0.5; in every other case Split does nothing.
        if (normal > 0 && transform.position.x <= -0.5f)
        {
            GenericityPool<Effect>.GetGameObject("BattleGround", heroType, "RPG01_Bullet_explodeFly", transform.position, Quaternion.identity).Play();
            StartCoroutine(WaitSplit());
            // Setting isTrigger to 2 here makes the three child rockets skip the skill
            // registration in Fire.
            skill.isTrigger = 2;
            return;
        }
        if (normal < 0 && transform.position.x >= 0.5f)
        {
            GenericityPool<Effect>.GetGameObject("BattleGround", heroType, "RPG01_Bullet_explodeFly", transform.position, Quaternion.identity).Play();
            StartCoroutine(WaitSplit());
            skill.isTrigger = 2;
            return;
        }
    }

    IEnumerator WaitSplit()
    {
        yield return new WaitForSeconds(wait);
        // The rocket may have gone back to the pool during the wait, for example after a hit; in
        // that case no children spawn.
        if (gameObject.activeSelf == false)
            yield break;
        SoundManager.instance.Play("Bazooka_bomfly");
        // The outer rockets start at the up and down muzzles, turned by plus and minus
        // skill.skillInfo.param1 degrees from the parent's z angle; the centre rocket keeps the
        // parent's angle.
        CreateSmallBazookaBullet(up, Quaternion.Euler(0, 0, transform.eulerAngles.z + skill.skillInfo.param1), bulletID + 1, skill.skillInfo.param1);
        CreateSmallBazookaBullet(transform, Quaternion.Euler(0, 0, transform.eulerAngles.z), bulletID + 2, 0);
        CreateSmallBazookaBullet(down, Quaternion.Euler(0, 0, transform.eulerAngles.z - skill.skillInfo.param1), bulletID + 3, -skill.skillInfo.param1);
        // The parent is released only after the children exist, because they take their start
        // positions from its muzzles.
        BulletManager.Instance.DestroyBullet(this);
    }

    void CreateSmallBazookaBullet(Transform position, Quaternion qua, int bulletID, float angleskew = 0)
    {
        Bullet bb = BulletManager.Instance.CreateBullet(heroType, "RPG01_Bullet", position.position, qua);
        // The cast expects the pool to return a BazookaBullet for this key and throws
        // InvalidCastException if it does not.
        BazookaBullet _bb = (BazookaBullet)bb;
        // Fire runs first because it turns off the audio source and resets the scale to one; the
        // sound switch and the halving must come after it, or Fire would undo them.
        _bb.Fire(shootBehaviour);
        _bb.LittleBulletSound();
        _bb.transform.localScale *= 0.5f;
    }

    public void LittleBulletSound()
    {
        audioSource.enabled = true;
    }
    /// <summary>
    /// 发射的时候做加伤处理
    /// </summary>
    /// <param name="shootBehaviour"></param>
    public override void Fire(ShootBehaviour shootBehaviour)
    {
        base.Fire(shootBehaviour);
        // For example, _bodyDamage 30 and addDamage 5 give a bodyDamage of 35; with
        // BulletHeadDamage 1.5, headDamage is (int)52.5 = 52.
        bodyDamage = _bodyDamage + (int)shootBehaviour.extraAttributes.addDamage;
        headDamage = (int)(bodyDamage * playerProperty.BulletHeadDamage);
        SetBazookaEffectDamage(shootBehaviour);

        initialSB = shootBehaviour;
        // Only the first rocket of a shot registers with the skill, because child rockets arrive
        // with isTrigger already at 2.
        if (skill.isTrigger == 0)
        {
            skill.GetBullet(this);

            skill.isTrigger = 1;
            skill.DestroyEffect();
        }
        audioSource.enabled = false;
        // The scale is reset because a pooled rocket may come back at half size from an earlier
        // split.
        transform.localScale = Vector3.one;
        normal = shootBehaviour.operation.isLeft ? 1f : -1f;
        // Destroy turns the child object off again.
        childBullet.SetActive(true);
    }


    protected override bool CollisionEnemy(Collision col)
    {
        EnemyBase enemyBase = col.collider.GetEnemyByCollider();
        // A missing or hidden enemy clears isCollider and reports no hit.
        if (enemyBase == null || enemyBase.isDisplay == false)
        {
            isCollider = false;
            return false;
        }
        // A collider whose switch is closed registers the hit but takes no damage.
        if (col.collider.ColliderIsOpenSwitch())
            enemyBase.TakeDamage(bodyDamage);
        else
            enemyBase.NotTakeDamage();
        // The effect is turned 90 degrees times the sign of x, so it points one way on each half
        // of the field.
        Effect effect = GenericityPool<Effect>.GetGameObject("BattleGround",heroType, skin.EnemyHit, hitPoint, Quaternion.Euler(0, 0, 90 * Mathf.Sign(transform.position.x)));
        effect.Play();
        effect.SetProperty(effectDamage);
        return true;
    }

    protected override bool CollisionVital(Collision col)
    {
        EnemyBase enemyBase = col.collider.GetEnemyByCollider();
        if (enemyBase == null || enemyBase.isDisplay == false)
        {
            isCollider = false;
            return false;
        }
        // A vital hit deals twice bodyDamage, so 35 becomes 70.
        if (col.collider.ColliderIsOpenSwitch())
            enemyBase.TakeDamage(bodyDamage * 2);
        else
            enemyBase.NotTakeDamage();

        Effect effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, skin.TowerHit, hitPoint, Quaternion.Euler(0, 0, 90 * Mathf.Sign(transform.position.x)));
        effect.Play();
        effect.SetProperty(effectDamage);
        return true;
    }


    protected override void CollisionTower(Collision col)
    {
        base.CollisionTower(col);
        // Attaches the per-level damage values to the effect field after the base handling.
        effect.SetProperty(effectDamage);
        CameraEffect.Instance.CameraShake();
    }
    /// <summary>
    /// 碰撞地面
    /// </summary>
    protected override void CollisionGround(Collision col)
    {
        base.CollisionGround(col);
        effect.SetProperty(effectDamage);
        CameraEffect.Instance.CameraShake();
    }

    /// <summary>
    /// 碰撞身体
    /// </summary>
    protected override void CollisionBody(Collision col)
    {
        this.HitBody(isMoveShot);
        #region 身体击中画面

        Effect effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, skin.BodyHit, hitPoint, Quaternion.Euler(
         transform.eulerAngles.x, transform.eulerAngles.y + 180, transform.eulerAngles.z));
        effect.Play();
        #endregion

        // Body damage is bodyDamage scaled by the shooter's mulDamage; unlike CollisionHead, this
        // path also shakes the camera.
        GetOpponentShootBehaviour().TakeDamage(bodyDamage * shootBehaviour.extraAttributes.mulDamage, true);
        ResetTalent(usedTalent);
        CameraEffect.Instance.CameraShake();
    }
    /// <summary>
    /// 碰撞头部
    /// </summary>
    protected override void CollisionHead(Collision col)
    {
        HitHead(isMoveShot);
        #region 头部击中画面

        Effect effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, skin.HeadHit, hitPoint, Quaternion.identity);
        effect.Play();
        #endregion

        // A head hit uses headDamage and passes an extra true flag to TakeDamage.
        GetOpponentShootBehaviour().TakeDamage(headDamage * shootBehaviour.extraAttributes.mulDamage, true, true);
        ResetTalent(usedTalent);
    }

    /// <summary>
    /// 碰撞子弹
    /// </summary>
    protected override void CollisionBullet(Collision col)
    {
        base.CollisionBullet(col);
        effect.GetThisBullet(this);
        effect.SetProperty(effectDamage);
        CameraEffect.Instance.CameraShake();
    }
    //被其他子弹影响及delay
    public override void OnCollisionBullet()
    {
        base.OnCollisionBullet();
        effect.GetThisBullet(this);
        effect.SetProperty(effectDamage);
    }
    /// <summary>
    /// 碰撞怪后的一段delay
    /// </summary>
    protected override void CollisionEnd()
    {
        #region 十连先特判
        // A collision with a PaperBullet or Ray tag does not end the rocket.
        if (_tag == "PaperBullet" || _tag == "Ray")
            return;
        #endregion
        // Moves the skill from 1 to 2 so that no later rocket registers.
        if (skill.isTrigger == 1)
            skill.isTrigger = 2;
        // The coroutine runs on CoroutineManager rather than on this bullet, so the delayed
        // release is not tied to this bullet's own coroutine runner.
        CoroutineManager.Instance.StartCoroutine(Destroy());
    }
    /// <summary>
    /// 十连的销毁
    /// </summary>
    private IEnumerator Destroy()
    {
        childBullet.SetActive(false);
        // With isCollider set to true and both speed and gravity at zero, the rocket stays parked
        // in place until BulletManager takes it back 0.3 seconds later.
        isCollider = true;
        currentSpeed = 0;
        gravity = Vector3.zero;
        yield return new WaitForSeconds(0.3f);
        BulletManager.Instance.DestroyBullet(this);
    }
    //Provide For BulletSoundManager
    #region BulletSoundManager
    public override void HitBullet()
    {
        DL_reset();
        SoundManager.instance.Play(skin.BulletHitSound);
    }

    public override void HitTower(Collision col)
    {
        // Tower and ground hits both count as misses for the sound bookkeeping and share the
        // screen-hit sound.
        DL_miss();
        SoundManager.instance.Play(skin.ScreenHitSound);
    }

    public override void HitGround(Collision col)
    {
        DL_miss();
        SoundManager.instance.Play(skin.ScreenHitSound);
    }
    #endregion

    public override void BS_hitground(Collision col)
    {
        // Any collider not tagged Body raises the ground-hit count, and the headshot and miss
        // streaks reset.
        if (!col.collider.CompareTag("Body"))
            shootBehaviour.BST.hitground++;
        shootBehaviour.BST.headshot = 0;
        shootBehaviour.BST.miss = 0;
        // With 5 or more ground hits and the cooldown expired, a group sized by
        // Random.Range(hitground*2, hitground*4) is created; the int overload excludes the
        // maximum, so 5 hits give between 10 and 19. The 4-second cooldown then blocks repeats.
        if (shootBehaviour.BST.hitground >= 5 && shootBehaviour.BST.groudCD <= 0)
        {
            GameController.Instance.BS.CreatGroup(UnityEngine.Random.Range(shootBehaviour.BST.hitground * 2, shootBehaviour.BST.hitground * 4), GameController.Instance.BS.BL.Hitground_3);
            shootBehaviour.BST.groudCD = 4.0f;
        }
    }

    public override void BS_hittower(Collision col)
    {
        // Tower hits feed the same hitground counter and cooldown as ground hits.
        if (!col.collider.CompareTag("Body"))
            shootBehaviour.BST.hitground++;
        shootBehaviour.BST.headshot = 0;
        shootBehaviour.BST.miss = 0;
        if (shootBehaviour.BST.hitground >= 5 && shootBehaviour.BST.groudCD <= 0)
        {
            GameController.Instance.BS.CreatGroup(UnityEngine.Random.Range(shootBehaviour.BST.hitground * 2, shootBehaviour.BST.hitground * 4), GameController.Instance.BS.BL.Hitground_3);
            shootBehaviour.BST.groudCD = 4.0f;
        }
    }
}
