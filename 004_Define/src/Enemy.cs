/*
 * Base behaviour of a pooled PVE enemy. OnStart resets it from its EnemyObject row, Move walks it
 * toward the opposite side and detonates it on the energy wall, and damage, debuffs and nearby
 * explosions lower its hp. Death goes through Die and BombExecute, which can chain into neighbours
 * through TakeBomb, and sets isDie for the manager to collect. normal, taken from the spawn side,
 * drives direction, reward and explosion facing.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// PVE小怪的基类：由EnemyManager从对象池取出后调用OnStart，每帧调用Move和OnUpdate；
/// isDie为true后由EnemyManager回收。数值来自EnemyObject表
/// </summary>
public class Enemy : EnemyBase
{
    /// <summary>
    /// Half extents of the rectangle collider, as returned by GetSize.
    /// </summary>
    public struct Size
    {
        public float width;
        public float heigh;
    }

    public bool isDie { get; private set; } //可以回收
    public float width;  //半宽
    public float heigh;  //半高
    public float radius;
    public ColliderType colliderType;

    protected Collider collider;
    protected float normal; //出生的一侧：1为x正方向，-1为x负方向
    protected EnemyObject enemyObject;
    protected UiDisplay uiDisplay;
    protected Animator animator;
    protected int isColliderWall; //撞墙次数，不为0时不再撞墙
    protected Action<BombShape, DeadKind> bombEffectShow;

    protected float speed;
    /// <summary>
    /// Slow and stop state set by TakeBomb: slowRate is the fraction of speed lost, and the two end
    /// times are Time.time deadlines that OnStart zeroes for a reused enemy.
    /// </summary>
    float slowRate;
    float slowEndTime;
    float stopEndTime;

    public override float hp { get; set; }

    public override float currnetHp { get; set; }

    private void Awake()
    {
        OnAwake();
    }

    protected virtual void OnAwake()
    {
        animator = GetComponentInChildren<Animator>();
        Renderer r = GetComponentInChildren<Renderer>();
        // The display component goes on the first child renderer's object, or on this object when
        // there is none; the hp bar is created once here and reused for every pooled life.
        enemyDisplay = (r != null ? r.gameObject : gameObject).AddComponent<EnemyDisplay>();
        uiDisplay = Instantiate<UiDisplay>(Resources.Load<UiDisplay>("UiDisplay"), UiController.Instance.HpParent);
    }

    /// <summary>
    /// 每次从对象池取出后调用，enemy为EnemyObject表的EnemyKind
    /// </summary>
    public virtual void OnStart(string enemy, int roundNum)
    {
        SetCollider();
        collider.enabled = true;
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
        {
            r.enabled = true;
        }
        // Spawning at x = 3 gives normal 1, so ForwardMove heads toward negative x; x = 0 also
        // gives 1, because Mathf.Sign returns 1 for zero.
        normal = Mathf.Sign(transform.position.x);
        enemyObject = (EnemyObject)LoadDefineFile<EnemyObject>.DataDict[enemy];
        isDie = false;
        isColliderWall = 0;
        slowEndTime = stopEndTime = 0;
        // Without a table row, hp stays 1 and speed keeps its value from the previous life.
        hp = 1;
        if (enemyObject != null)
        {
            hp = enemyObject.Hp * GetHealthParam();
            int d = EnemyManager.Instance.difficulty;
            // Difficulty indexes the speed tables, clamped to their last entry: difficulty 3 with
            // a two-entry table uses index 1.
            speed = UnityEngine.Random.Range(enemyObject.SpeedMin[Mathf.Min(d, enemyObject.SpeedMin.Length - 1)],
                enemyObject.SpeedMax[Mathf.Min(d, enemyObject.SpeedMax.Length - 1)]);
        }
        currnetHp = hp;
        uiDisplay.InitHp(normal > 0);
        uiDisplay.gameObject.SetActive(true);
        uiDisplay.SetHeamal(1);
    }

    //关卡模式下血量乘以章节的HealthParam
    float GetHealthParam()
    {
        if (EnemyManager.Instance.pveMode != PveMode.Mission)
        {
            return 1;
        }
        PveModelInfo info = HeroListInfo.Instance.pveModelInfo;
        Chapter chapter = (Chapter)LoadDefineFile<Chapter>.DataDict[info.chapter + "_" + info.mission];
        // The key joins chapter and mission, so chapter 2 and mission 3 give "2_3"; a missing row
        // or a HealthParam of 0 or less leaves hp unscaled.
        return chapter != null && chapter.HealthParam > 0 ? chapter.HealthParam : 1;
    }

    protected virtual void SetCollider()
    {
        // Only the first start reads the BoxCollider and its half size; later starts reuse them.
        if (!collider)
        {
            BoxCollider box = GetComponent<BoxCollider>();
            collider = box;
            width = box.size.x / 2;
            heigh = box.size.y / 2;
            colliderType = ColliderType.Rect;
        }
        collider.AddEnemyInCollider(this);
    }

    public Size GetSize()
    {
        return new Size { width = width, heigh = heigh };
    }

    public virtual void Move()
    {
        if (currnetHp <= 0 || Time.time < stopEndTime)
        {
            return;
        }
        OnMove();
        //撞到能量墙：墙受到撞击伤害，自己爆炸，不给奖励
        if (isColliderWall == 0 && enemyObject != null &&
            (EnergyWall.Instance.transform.position.x - transform.position.x) * -normal <= width)
        {
            isColliderWall++;
            EnergyWall.Instance.TakeDamage(enemyObject.ColliderDamage);
            BombByDie();
        }
    }

    protected virtual void OnMove()
    {
        ForwardMove();
    }

    //朝对面一侧直线前进，减速期间按slowRate减慢
    protected void ForwardMove()
    {
        // A slowRate of 0.3 moves at 70% of speed until slowEndTime passes.
        float s = Time.time < slowEndTime ? speed * (1 - slowRate) : speed;
        transform.position += new Vector3(-normal * s * Time.deltaTime, 0, 0);
    }

    public virtual void OnUpdate()
    {
        uiDisplay.SetHaemalPosition(transform.position + new Vector3(0, heigh + 0.5f, 0));
    }

    //动画事件：攻击帧
    public virtual void Fire()
    {
        AttackKind attack = (AttackKind)LoadDefineFile<AttackKind>.DataDict[enemyObject.AttackKind];
        if (attack == null)
        {
            return;
        }
        EnemyBullet bullet = EnemyManager.Instance.GenEnemyBullet(attack.BulletKind, transform.position, Quaternion.Euler(0, normal > 0 ? 180 : 0, 0));
        bullet.Fire(normal > 0, attack);
    }

    #region 伤害
    public override void TakeDamage(float damage)
    {
        if (currnetHp <= 0 || isDie)
        {
            return;
        }
        currnetHp -= damage;
        // Clamping to zero also makes the guard above ignore later hits, so DieAndCheckout runs
        // only once.
        if (currnetHp <= 0)
        {
            currnetHp = 0;
            uiDisplay.SetHeamal(0);
            DieAndCheckout();
        }
        else
        {
            uiDisplay.ReduceHaemal(currnetHp / hp);
        }
    }

    public override void TakeDamage(float damage, bool ishit, bool ishead, bool ignore)
    {
        TakeDamage(damage);
    }

    public override void TakeDamageFromDeBuff(float damage, int numberoftimes)
    {
        StartCoroutine(DeBuffDamage(damage, numberoftimes));
    }

    IEnumerator DeBuffDamage(float damage, int numberoftimes)
    {
        // Each tick waits one second first, and the loop stops early once hp reaches zero.
        for (int i = 0; i < numberoftimes && currnetHp > 0; i++)
        {
            yield return new WaitForSeconds(1);
            TakeDamage(damage);
        }
    }

    public override void NotTakeDamage()
    {

    }

    public override void AddHp(float hp)
    {
        currnetHp = Mathf.Min(currnetHp + hp, this.hp);
        uiDisplay.SetHeamal(currnetHp / this.hp);
    }

    /// <summary>
    /// 被其他小怪的死亡爆炸波及，效果按玩家的PVE加成放大
    /// </summary>
    public void TakeBomb(EnemyObject bomber)
    {
        if (currnetHp <= 0 || isDie)
        {
            return;
        }
        // Each effect is scaled by the player's graduate bonus, except the slow duration, which
        // uses the bomber's DeadTime unchanged; a new slow or stop replaces the old end time
        // instead of extending it.
        Graduate graduate = HeroListInfo.Instance.graduate;
        switch (bomber.DeadKind)
        {
            case DeadKind.Damage:
                TakeDamage(graduate.GetEnemyBombIncreaseData(DeadKind.Damage, bomber.DeadDamage));
                break;
            case DeadKind.Slow:
                slowRate = Mathf.Clamp01(graduate.GetEnemyBombIncreaseData(DeadKind.Slow, bomber.DeadDamage));
                slowEndTime = Time.time + bomber.DeadTime;
                break;
            case DeadKind.Stop:
                stopEndTime = Time.time + graduate.GetEnemyBombIncreaseData(DeadKind.Stop, bomber.DeadTime);
                break;
        }
    }
    #endregion

    #region 死亡
    /// <summary>
    /// 被击杀：死亡、爆炸，在敌方一侧出生的给玩家奖励
    /// </summary>
    protected virtual void DieAndCheckout()
    {
        Die();
        BombExecute();
        // Only kills with normal < 0 pay out, and an enemy without a table row gives a force of
        // 50.
        if (normal < 0)
        {
            EnemyManager.Instance.AddForceGiven(enemyObject == null ? 50 : enemyObject.ForceGivenNum);
            EnemyManager.Instance.AddStrikeRecord(0);
        }
    }

    public virtual void Die()
    {
        collider.enabled = false;
        uiDisplay.gameObject.SetActive(false);
        SoundManager.instance.Play("monsterDie_common");
        GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Monster_die", transform.position, Quaternion.identity).Play(null, 0.5f);
        Destroy();
    }

    //自爆（撞墙或动画事件），不给奖励
    public void BombByDie()
    {
        if (currnetHp <= 0 || isDie)
        {
            return;
        }
        // Zeroing hp first makes TakeDamage and TakeBomb ignore this enemy while it explodes.
        currnetHp = 0;
        Die();
        BombExecute();
    }

    /// <summary>
    /// 死亡爆炸：按BombShape和DeadDistance找到范围内的小怪，施加DeadKind效果
    /// </summary>
    protected virtual void BombExecute()
    {
        if (enemyObject == null)
        {
            return;
        }
        // The effect callback runs even when the shape or kind is None, in which case nothing else
        // is applied.
        if (bombEffectShow != null)
        {
            bombEffectShow(enemyObject.BombShape, enemyObject.DeadKind);
        }
        if (enemyObject.BombShape == BombShape.None || enemyObject.DeadKind == DeadKind.None)
        {
            return;
        }
        foreach (Enemy e in EnemyManager.Instance.enemyGroup)
        {
            // Enemies caught here may die and explode in turn, and those chained blasts cannot hit
            // this enemy again because its hp is already zero.
            if (e != this && InBombRange(e))
            {
                e.TakeBomb(enemyObject);
            }
        }
    }

    bool InBombRange(Enemy e)
    {
        Vector3 d = e.transform.position - transform.position;
        float dx = Mathf.Abs(d.x), dy = Mathf.Abs(d.y);
        float distance = enemyObject.DeadDistance;
        // Targets add their own size to the reach: their radius, or the larger half extent for
        // rectangles, so distance 2 against radius 0.5 reaches 2.5.
        float reach = e.colliderType == ColliderType.Circle ? e.radius : Mathf.Max(e.width, e.heigh);
        switch (enemyObject.BombShape)
        {
            case BombShape.Cricle:
                return d.magnitude <= distance + reach;
            case BombShape.Fan: //前方90度扇形
                // The target must lie toward the side being walked to, and dy ≤ dx keeps it within
                // 45° of horizontal, which makes a 90° fan.
                return d.magnitude <= distance + reach && d.x * -normal > 0 && dy <= dx;
            case BombShape.Wall: //竖直一条
                // A vertical strip as wide as both half widths combined, reaching distance plus
                // the target's half height above and below.
                return dx <= width + e.width && dy <= distance + e.heigh;
            case BombShape.Cross:
                // Either the vertical strip or the matching horizontal strip.
                return (dx <= width + e.width && dy <= distance + e.heigh) || (dy <= heigh + e.heigh && dx <= distance + e.width);
        }
        return false;
    }

    //动画事件：隐藏模型
    public void Hide()
    {
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
        {
            r.enabled = false;
        }
        uiDisplay.gameObject.SetActive(false);
    }

    //标记回收，由EnemyManager放回对象池
    public void Destroy()
    {
        isDie = true;
    }
    #endregion
}
