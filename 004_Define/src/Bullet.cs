/*
 * Base behaviour for a fired projectile, covering flight, hit handling and return to the pool.
 * Awake registers the instance in GameController.AllBullet. Fire runs InitBullet, which caches the
 * shooter, its properties, its skin and its Bullet talents, then sets damage, direction and speed.
 * FixedUpdate moves the bullet while currentSpeed is positive. Collisions go through
 * OnTailCollider, where isCollider lets only one hit count per flight and the collider's tag
 * chooses the handler. Handlers play pooled effects and deal damage. CollisionEnd then sends the
 * bullet to BulletManager.DestroyBullet, which comes back to Destroy. The BS_ and DL_ methods keep
 * streak counters on the shooter and on the opponent.
 */
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;
using System;
using UnityEngine;
using Proto;


public abstract class Bullet : MonoBehaviour
{
    /// <summary>
    /// Sent with every Net_out.Hit report. BulletManager compares it so that, when connected, a
    /// bullet is not paired with itself.
    /// </summary>
    public int bulletID;
    /// <summary>
    /// Position of this instance in GameController.AllBullet, read right after it is added.
    /// </summary>
    public int Index;
    public bool isMoveShot = false;
    [HideInInspector] public float BSCD = 0;
    /// <summary>
    /// The other player's shooter, set in InitBullet when a right player exists. The DL_ methods
    /// change its counters, and each of them skips it when null.
    /// </summary>
    [HideInInspector] public ShootBehaviour EshootBehaviour;
    /// <summary>
    /// Tag of the most recent collider. CollisionEnd reads it to decide whether to destroy the
    /// bullet, and it is passed to talents.
    /// </summary>
    protected string _tag;
    public Collider DelayTail;
    public float scaleparam;

    public float _gravity;
    public float SpeedParam = 1.0f;
    [HideInInspector]
    public Vector3 gravity;
    [HideInInspector]
    public Vector3 moveSpeed;
    /// <summary>
    /// SetBulletProperty replaces this with a one-element array. Both Fire overloads read only
    /// speed[0].
    /// </summary>
    public float[] speed;
    [HideInInspector]
    public float currentSpeed;
    public int bulletLevel;
    public bool canColliderHero = true;
    
    public int headDamage;                     //本武器攻击人物头部伤害
    public int bodyDamage;                       //本武器攻击人物身体伤害
    /// <summary>
    /// Base body damage parsed from PlayerProperty. Every Fire rebuilds bodyDamage from it, so
    /// bonuses do not build up across shots.
    /// </summary>
    protected int _bodyDamage;
    /// <summary>
    /// First contact point of the latest collision. Effects are placed from it, and WaitDestroy
    /// uses it as the distance to reach.
    /// </summary>
    protected Vector3 hitPoint;
    /// <summary>
    /// 如果有子弹的尾巴管理
    /// </summary>
    public Transform frontPoint;
    [HideInInspector]
    public TrailRenderer TailRender = null;
    /// <summary>
    /// One-hit gate. It is set true before the tag switch, and put back to false when a case turns
    /// the hit down, so a later contact can still count.
    /// </summary>
    public bool isCollider = false;
    public bool isSkillBullet = false;
    /// <summary>
    /// 子弹皮肤
    /// </summary>
    protected BulletSkin skin;
    [HideInInspector]
    public HeroSkill skill;
    protected HeroCharacter character;
    public BulletType bulletType;
    /// <summary>
    /// 效果
    /// </summary>
    protected Effect effect;
    /// <summary>
    /// 发射子弹对象
    /// </summary>
    [HideInInspector]
    public ShootBehaviour shootBehaviour;
    [HideInInspector]
    public PlayerShoot playerShoot;
    protected PlayerProperty playerProperty;
    protected string heroType;
    /// <summary>
    /// 武器击中后能触发的技能
    /// </summary>
    public List<TalentBase> talentList = new List<TalentBase>();
    /// <summary>
    /// Talents fired by the current hit. ExecuteTalentAgain runs them again after damage, and
    /// ResetTalent clears them.
    /// </summary>
    protected List<TalentBase> usedTalent = new List<TalentBase>();
    public Vector3 startvec;
    /// <summary>
    /// Set only offline. It is 3 while the shooter is in inertia, otherwise operation.move. Any
    /// nonzero value adds the move-hit bonuses.
    /// </summary>
    protected int move = 0;
    /// <summary>
    /// Dereferences shootBehaviour, so it is only valid after InitBullet has run.
    /// </summary>
    public int ServerLeft { get { return shootBehaviour.operation.ServerLeft; } }
    public int Move { get { return move; } }
    public Vector3 LastPos = Vector3.zero;
    public bool Lastposable = false;

    protected abstract void Init();                 //子类必须实现初始化方法

    /// <summary>
    /// Cleared on each Fire and set by any target hit. Destroy reports it to the shooter once.
    /// </summary>
    private bool isHitTarget = false;
    public bool Colliderseted = false;

    /// <summary>
    /// 初始化实例或者从对象池到重新出来时调用
    /// </summary>
    public void Awake()
    {
        GameController.AllBullet.Add(this);
        // IndexOf returns the first match, which is the slot just added unless this instance was
        // already in the list.
        Index = GameController.AllBullet.IndexOf(this);
        bulletLevel = 1;
        Init();

        // GetComponent returns null rather than throwing when no TrailRenderer exists. A null
        // TailRender makes TailOn and TailOff do nothing.
        try
        {
            TailRender = gameObject.GetComponent<TrailRenderer>();
        }
        catch (Exception)
        {
        }
    }
    private void OnEnable()
    {
        // Runs on every reactivation, so a pooled bullet can hit heroes again.
        canColliderHero = true;
    }
    protected virtual void Start()
    {
        // Checks the shooter's movement state only at the moment Start runs. A moving or inertia
        // state marks the shot as a move shot.
        if (shootBehaviour!=null)
        {
            if (shootBehaviour.moveBehaviour.playerState == PlayerState.Move || shootBehaviour.moveBehaviour.playerState == PlayerState.Inertia)
            {
                isMoveShot = true;
            }
        }
    }
    void FixedUpdate()
    {
        // Until Fire gives a speed, neither the movement step nor the subclass UpDate hook runs.
        if(currentSpeed <= 0)
        {
            return;
        }
        //当连接服务器
        if (GameController.connected)
        {
            ServerUpdate();
        }//专机模式
        else
        {
            ClientUpdate();
        }
        UpDate();
    }
    protected virtual void UpDate()
    {
        
    }
    protected virtual void ClientUpdate()
    {
        
        // Straight-line step with no gravity. For example, direction (1,0,0), speed 20 and a fixed
        // step of 0.02 move the bullet 0.4 units along x.
        this.transform.position += moveSpeed * currentSpeed * Time.fixedDeltaTime;
    }
    
    public void TailOn()
    {
        // The trail is switched only in connected mode. Offline, the TrailRenderer keeps whatever
        // state it already has.
        if (GameController.connected && TailRender != null)
        {
            TailRender.Clear();
            TailRender.enabled = true;
        }
    }
    public void TailOff()
    {
        if (GameController.connected && TailRender != null)
        {
            TailRender.enabled = false;
        }
    }

    protected void ServerUpdate()
    {
        
    }
    /// <summary>
    /// 给子弹属性数据赋值
    /// </summary>
    protected virtual void SetBulletProperty(PlayerProperty pp)
    {
        // Only the first PlayerProperty is kept, and later calls return early even with a
        // different one. int.Parse throws on text that is not an integer, such as "12.5".
        if (playerProperty!=null)
        {
            return;
        }
        playerProperty = pp;
        speed = new float[1];
        speed[0] = int.Parse(pp.BulletSpeed);
        _bodyDamage = int.Parse(pp.BulletBodyDmg);
    }

    public void AngleSkew(float skewValue,float speed = 1)
    {
    }
    /// <summary>
    /// 开火
    /// </summary>
    public virtual void Fire(ShootBehaviour shootBehaviour)
    {
        
        // InitBullet must come first, because it supplies playerProperty and speed, which the
        // lines below read.
        InitBullet(shootBehaviour);
        isHitTarget = false;
        // Example: _bodyDamage 100 and addDamage 20.7 give 100 + 20 = 120, because the cast
        // truncates. A BulletHeadDamage of 1.5 then gives headDamage 180.
        bodyDamage = _bodyDamage + (int)shootBehaviour.extraAttributes.addDamage;
        headDamage = (int)(bodyDamage * playerProperty.BulletHeadDamage);

        // The flight direction is the bullet's local right axis at the moment of firing, so the
        // spawn rotation sets the aim.
        moveSpeed = this.transform.right.normalized;
        
        gravity = Vector3.zero;
        // Example: speed[0] 30 plus addBulletSpeed 5 gives 35. A sum of 0 or less leaves the
        // bullet frozen.
        currentSpeed = speed[0]+shootBehaviour.extraAttributes.addBulletSpeed;
    }

    protected virtual IEnumerator WaitCollider()
    {
        // Waits while the bullet's |x| is beyond the tower's |bound|, then reopens the one-hit
        // gate.
        while (Mathf.Abs(transform.position.x) > Mathf.Abs(shootBehaviour.tower.bound))
        {
            yield return null;
        }
        isCollider = false;
    }
    protected virtual void InitBullet(ShootBehaviour shootBehaviour)
    {
        // Cached shooter data is rebuilt only when the shooter changes. A pooled bullet fired
        // again by the same shooter keeps its earlier talents and skin.
        if (this.shootBehaviour!=shootBehaviour)
        {
            this.shootBehaviour = shootBehaviour;
            this.playerShoot = this.shootBehaviour as PlayerShoot;
            SetBulletProperty(shootBehaviour.playerProperty);
            heroType = shootBehaviour.hero.GetHero().HeroType.ToString();
            skin = shootBehaviour.bulletSkin;
            skill = shootBehaviour.heroSkill;
            character = shootBehaviour.heroCharacter;
            if (GameController.Instance.rightPlayer != null)
            {
                // Chooses whichever side's shooter is not this bullet's own.
                EshootBehaviour = (GameController.Instance.leftPlayer.shootBehaviour != shootBehaviour) ? GameController.Instance.leftPlayer.shootBehaviour : GameController.Instance.rightPlayer.shootBehaviour;
            }
            // A fresh list is built, so talents from a previous shooter do not carry over. Only
            // talents of type Bullet are copied.
            talentList = new List<TalentBase>();
            for (int i = 0; i < shootBehaviour.talentList.Count; i++)
            {
                if (shootBehaviour.talentList[i].talentType == TalentType.Bullet)
                {
                    talentList.Add(shootBehaviour.talentList[i]);
                }
            }
        }
        // When connected, move and isCollider are not reset here.
        if (GameController.connected)
        {
            return;
        }
        move = shootBehaviour.moveBehaviour.isInertia ? 3 : shootBehaviour.operation.move;
        isCollider = false;
    }
    protected void ExecuteTalent(string tag,int damage,Bullet bullet)
    {
        foreach (TalentBase talent in talentList)
        {
            // Each talent for which CanNotUseTalent returns true is recorded in usedTalent and
            // then run.
            if (talent.CanNotUseTalent(tag, damage, bullet))
            {
                usedTalent.Add(talent);
                talent.ExecuteTalent();
            }
        }
    }
    protected void ExecuteTalentAgain()
    {
        foreach (TalentBase talent in usedTalent)
        {
            talent.ExecuteTalentAgain();
        }
    }
    protected void ResetTalent(List<TalentBase> talent)
    {
        // With no talents used there is nothing to clear. Callers pass usedTalent itself, so each
        // used talent is cleared and then the list is emptied.
        if (usedTalent.Count==0)
        {
            return;
        }
        for (int i = 0; i < talent.Count; i++)
        {
            talent[i].Clear();
        }
        usedTalent.Clear();
    }
    public void Fire()
    {
        // Restarts flight at the base speed along the current right axis. It leaves out the extra
        // speed and any damage setup, and it needs speed already filled.
        currentSpeed = speed[0];
        moveSpeed = this.transform.right.normalized;
    }

    public ShootBehaviour GetOpponentShootBehaviour()
    {
        // Left-side shooters aim at the right player and others at the left player. Both players
        // must exist.
        return shootBehaviour.operation.isLeft ? GameController.Instance.rightPlayer.shootBehaviour : GameController.Instance.leftPlayer.shootBehaviour;
    }
    public virtual void OnCollisionEnter(Collision col)
    {
        OnTailCollider(col);
    }
    //子弹击中目标逻辑触发
    public void OnTailCollider(Collision col)
    {
        hitPoint = col.contacts[0].point;
        _tag = col.transform.tag;
        // Buffs are handled only for the left-side shooter and bypass the one-hit gate. The bullet
        // is also treated as a tower hit and destroyed at once, without CollisionEnd.
        if (_tag == "Buff" && shootBehaviour.operation.isLeft)
        {
            isCollider = true;
            CollisionBuff(col);
            CollisionTower(col);
            Singleton<BulletManager>.Instance.DestroyBullet(this);
        }
        else if (isCollider == false)//产生碰撞次数只有一次
        {
            // The first accepted contact turns off the delayed tail collider and the trail before
            // the tag is dispatched.
            if (DelayTail != null)
            {
                DelayTail.enabled = false;
            }
            TailOff();
            isCollider = true;
            // A case that turns the hit down resets the gate and returns. The default case returns
            // with the gate still closed, so that bullet ignores later contacts, and CollisionEnd
            // does not run.
            switch (_tag)
            {
                case "Tower":
                    // With friendly damage off, tower hits are ignored and the bullet flies on.
                    if (!GameController.Instance.isOpenFriendDamage)
                    {
                        isCollider = false;
                        return;
                    }
                    ResetStatistica();
                    CollisionTower(col);
                    // Only the left-side shooter's bullets send hit reports over the network.
                    if (shootBehaviour.operation.isLeft)
                        Net_out.Hit(bulletID, global::HitBody.Tower, -1, ServerLeft, 0);
                    break;
                case "Ground":
                    ResetStatistica();
                    CollisionGround(col);
                    if (shootBehaviour.operation.isLeft)
                        Net_out.Hit(bulletID, global::HitBody.Ground, -1, ServerLeft, 0);
                    break;
                case "Head":
                    if (!canColliderHero || !GameController.Instance.isOpenFriendDamage)
                    {
                        isCollider = false;
                        return;
                    }
                    isHitTarget = true;
                    //击中头部奖励
                    StatisticaManager.Instance.StatisticaGold(true, shootBehaviour.hero.GetHero().HeroType, BonusType.HeadHit, shootBehaviour.operation.isLeft);
                    StatisticaManager.Instance.StatisticaGold(true, shootBehaviour.hero.GetHero().HeroType, BonusType.MuiltHit, shootBehaviour.operation.isLeft);
                    if (move != 0)
                    {
                        StatisticaManager.Instance.StatisticaGold(true, shootBehaviour.hero.GetHero().HeroType, BonusType.MoveHeadHit, shootBehaviour.operation.isLeft);
                    }
                    CollisionHead(col);
                    CameraEffect.Instance.CameraShake();
                    break;
                case "Body":
                    if (!canColliderHero || !GameController.Instance.isOpenFriendDamage)
                    {
                        isCollider = false;
                        return;
                    }
                    isHitTarget = true;
                    //命中多个奖励
                    StatisticaManager.Instance.StatisticaGold(true, shootBehaviour.hero.GetHero().HeroType, BonusType.MuiltHit, shootBehaviour.operation.isLeft);
                    if (move != 0)
                    {
                        StatisticaManager.Instance.StatisticaGold(true, shootBehaviour.hero.GetHero().HeroType, BonusType.MoveHit, shootBehaviour.operation.isLeft);
                    }
                    CollisionBody(col);
                    break;
                case "Bullet":
                    if (!GameController.Instance.isOpenFriendDamage)
                    {
                        isCollider = false;
                        return;
                    }
                    ResetStatistica();
                    CollisionBullet(col);
                    break;
                case "PaperBullet":
                    ResetStatistica();
                    CollisionPaperBullet(col);
                    break;
                case "Ray":
                    ResetStatistica();
                    CollisionRay(col);
                    break;
                case "Enemy":
                    // A false result, when the enemy is missing or hidden, skips CollisionEnd.
                    if (!CollisionEnemy(col))
                    {
                        return;
                    }
                    break;
                case "Vital":
                    if (!CollisionVital(col))
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }
            this.CollisionEnd();
        }
    }
    /// <summary>
    /// 是否碰撞地面--出界子弹使用方法
    /// </summary>
    public bool IsHitOnGround(out Vector3 contactpoint)
    {
        contactpoint = new Vector3();
        return false;
    }
    protected void OnTriggerExit(Collider col)
    {
        //落到场景最底下时
        if (col.CompareTag("Bound"))
        {
            // Leaving a Bound trigger counts as a miss. The hit statistics are reset, the bullet
            // is destroyed, and a skill in trigger state 1 moves to state 2.
            _tag = "Bound";
            if (GameController.connected && shootBehaviour.operation.isLeft)
            {
                Net_out.Hit(bulletID, global::HitBody.OutBox, -1, ServerLeft, 0);
            }
            ResetStatistica();
            Singleton<BulletManager>.Instance.DestroyBullet(this);
            DL_miss();
            if (skill != null && skill.isTrigger == 1)
            {
                skill.isTrigger = 2;
            }
        }

        if (col.CompareTag("Obs"))
        {
            // Passing out of an Obs trigger only updates the close-call counters. The bullet keeps
            // flying.
            DL_close();
        }
    }
    protected void ResetStatistica()
    {
        // Records HeadHit and MuiltHit as false, ending those streaks for the shooter's hero type.
        StatisticaManager.Instance.StatisticaGold(false, shootBehaviour.hero.GetHero().HeroType, BonusType.HeadHit, shootBehaviour.operation.isLeft);
        StatisticaManager.Instance.StatisticaGold(false, shootBehaviour.hero.GetHero().HeroType, BonusType.MuiltHit, shootBehaviour.operation.isLeft);
    }
    //子弹碰撞塔
    protected virtual void CollisionTower(Collision col)
    {
        //当收到碰撞时触发弹球的碰撞
        HitTower(col);               //子弹碰撞塔生成弹痕效果

        Vector3 vec = Vector3.zero;
        //单人模式
        if (SinglePlayerMove.players != null)
        {
            // In single-player, the effect is placed at the hit point only when the struck
            // collider's x exactly matches a player's tower. Otherwise vec stays at the origin.
            for (int i = 0; i < SinglePlayerMove.players.Length; i++)
            {
                if (SinglePlayerMove.players[i].tower.transform.position.x == col.collider.transform.position.x)
                {
                    vec = hitPoint;
                    break;
                }
            }
        }//pvp
        else
        {
            // A bullet at negative x uses RightTower and any other uses LeftTower. The effect sits
            // on that tower's x at the hit height and depth.
            TowerInfo tower = (transform.position.x < 0) ? TowerManager.Instance.RightTower : TowerManager.Instance.LeftTower;
            vec = new Vector3(tower.x, this.hitPoint.y, this.hitPoint.z);
        }

        // The effect is rotated by 90 times the sign of the bullet's x. Unity's Mathf.Sign returns
        // 1 for 0, so x of 0 gives +90°.
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, skin.TowerHit, vec, Quaternion.Euler(0, 0, 90 * Mathf.Sign(this.transform.position.x)));
        effect.GetThisBullet(this);
        effect.Play(col.transform);        //播放子弹碰撞的效果
    }
    //弹球碰撞地面
    protected virtual void CollisionGround(Collision col)
    {
        HitGround(col);
        // The effect is placed at the hit's x, with a fixed height and z of 0.
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, skin.ScreenHit, new Vector3(hitPoint.x, -2.4f, 0), Quaternion.identity);
        effect.GetThisBullet(this);
        effect.Play((col != null) ? col.transform : null);

    }
    //子弹碰撞身体
    protected virtual void CollisionBody(Collision col)
    {
        // Talents run inside HitBody before damage is dealt, and ExecuteTalentAgain runs after it.
        HitBody(isMoveShot);
        HitBodyOrHead(col);
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, skin.BodyHit, hitPoint, Quaternion.Euler(this.transform.eulerAngles.x, this.transform.eulerAngles.y + 180, this.transform.eulerAngles.z));
        effect.Play(null, 2f);
        effect.GetThisBullet(this);
        // Example: bodyDamage 120 and mulDamage 1.5 deal 180 to the opponent.
        GetOpponentShootBehaviour().TakeDamage(bodyDamage * shootBehaviour.extraAttributes.mulDamage, false, false, true);
        ExecuteTalentAgain();
        ResetTalent(usedTalent);

    }
    //子弹碰撞头部
    protected virtual void CollisionHead(Collision col)
    {
        HitHead(isMoveShot);
        HitBodyOrHead(col);
        Bleeding();
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, skin.HeadHit, hitPoint, Quaternion.Euler(this.transform.eulerAngles.x, this.transform.eulerAngles.y, this.transform.eulerAngles.z));
        effect.Play();
        effect.GetThisBullet(this);
        GetOpponentShootBehaviour().TakeDamage(headDamage * shootBehaviour.extraAttributes.mulDamage, true, true, true);
        ExecuteTalentAgain();
        ResetTalent(usedTalent);
    }
    //碰撞弹头
    protected virtual void CollisionBullet(Collision col)
    {
        // BulletManager pairs the two bullets in a bullet-to-bullet hit, so this is called once
        // per bullet.
        Singleton<BulletManager>.Instance.OnColliderBullet(this);
        HitBullet();
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, skin.BulletHit, this.transform.position, Quaternion.identity);
        effect.Play();
    }
    //碰撞弹涂痕迹
    protected virtual void CollisionPaperBullet(Collision col)
    {
        isCollider = false;
    }
    //骑士
    protected virtual void CollisionRay(Collision col)
    {
        isCollider = false;
    }
    /// <summary>
    /// 碰到Buff
    /// </summary>
    protected virtual void CollisionBuff(Collision col)
    {
        // The gate is reopened and the buff is applied to the shooter. OnTailCollider still
        // destroys the bullet afterwards.
        isCollider = false;
        Buff buff = col.collider.GetComponent<Buff>();
        buff.AddBuffAndDestroy(shootBehaviour);
    }
    public virtual void SetBulletLevel(int num)
    {
        
    }
    protected virtual bool CollisionEnemy(Collision col)
    {
        EnemyBase b = FunctionExtend.GetEnemyByCollider(col.collider);
        // A missing or hidden enemy resets the gate and returns false, so the bullet flies on.
        if (b == null || b.isDisplay == false)
        {
            isCollider = false;
            return false;
        }
        isHitTarget = true;
        Effect e = GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Monster_Hit", hitPoint, Quaternion.identity);
        e.Play(null, 1);
        // An open collider switch deals bodyDamage. Otherwise NotTakeDamage is called.
        if (FunctionExtend.ColliderIsOpenSwitch(col.collider))
        {
            b.TakeDamage(bodyDamage);
        }
        else
        {
            b.NotTakeDamage();
        }
        // Returns the gate, which OnTailCollider set true before dispatching here.
        return isCollider;
    }

    protected virtual bool CollisionVital(Collision col)
    {
        EnemyBase b = FunctionExtend.GetEnemyByCollider(col.collider);
        if (b == null || b.isDisplay == false)
        {
            isCollider = false;
            return false;
        }
        isHitTarget = true;
        if (FunctionExtend.ColliderIsOpenSwitch(col.collider))
        {
            Effect e = GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Monster_Hit_red", hitPoint, Quaternion.identity);
            e.Play(null, 1);
            // Vital hits double the damage, so bodyDamage 120 deals 240.
            b.TakeDamage(bodyDamage*2);
        }
        else
        {
            Effect e = GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Monster_Hit", hitPoint, Quaternion.identity);
            e.Play(null, 1);
            b.NotTakeDamage();
        }
        return isCollider;
    }
    /// <summary>
    /// 碰撞最后文件销毁 
    /// </summary>
    protected virtual void CollisionEnd()
    {
        // PaperBullet and Ray contacts never end the bullet here. Their handlers reopen the gate
        // instead.
        if (_tag != "PaperBullet" && _tag != "Ray")
        {
            //当前是激活状态销毁子弹--技能技能也会碰撞，但本尊已经被销毁
            if (gameObject.activeSelf) {
                //如果是多人模拟中该函数结束不销毁,应该是飞到目的在销毁子弹
                if (GameController.connected)
                {
                                    
                    // When connected, the bullet keeps flying and is destroyed once it reaches the
                    // hit point.
                    StartCoroutine(WaitDestroy());
                }
                else
                {
                    Singleton<BulletManager>.Instance.DestroyBullet(this);
                }
            }
            
        }
    }
    private IEnumerator WaitDestroy()
    {
        Transform pos = frontPoint != null ? frontPoint : this.transform;
        // Example: with hitPoint.x at -8 and the bullet at x -3, |-3| < 8, so it waits until |x|
        // is at least 8. frontPoint is used when it is set.
        while (Mathf.Abs(pos.transform.position.x) < Mathf.Abs(hitPoint.x))
        {
            yield return null;
        }
        Singleton<BulletManager>.Instance.DestroyBullet(this);
    }
    /// <summary>
    /// 回收对象
    /// </summary>
    public void Destroy()
    {
        // RemoveBullet succeeds only once per registration. Repeated destroy calls therefore do
        // nothing, and the hit record is written only once.
        if (Singleton<BulletManager>.Instance.RemoveBullet(this))
        {
            this.shootBehaviour.RecordNumberOfHits(isHitTarget);
            GenericityPool<Bullet>.SaveGameObject(this);
        }
    }

    /// <summary>
    /// Forced removal, used by BulletManager.BulletClear. It plays the bullet-hit effect and sound,
    /// then destroys the bullet.
    /// </summary>
    public virtual void OnCollisionBullet()
    {
        HitBullet();
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, skin.BulletHit, this.transform.position, Quaternion.identity);
        effect.Play();
        Singleton<BulletManager>.Instance.DestroyBullet(this);
    }
    /// <summary>
    /// 当子弹击中目标执行方法--子类需要改变执行方法就重写该方法
    /// </summary>
    public virtual void HitBodyOrHead(Collision col)
    {
        ShootBehaviour passiveShootBehaviour = col.transform.parent.GetComponent<ShootBehaviour>();
    }
    public virtual void HitTower(Collision col)
    {
        DL_miss();
        SoundManager.instance.Play(skin.ScreenHitSound);
    }
    public virtual void HitGround(Collision col)
    {
        DL_miss();
        SoundManager.instance.Play(skin.ScreenHitSound);
    }
    public virtual void HitHead(bool isMoveShot)
    {
        DL_headshot();
        SoundManager.instance.Play(skin.BodyHitSound);
        ExecuteTalent(_tag, headDamage, this);
    }
    public virtual void HitBody(bool isMoveShot)
    {
        DL_reset();
        SoundManager.instance.Play(skin.BodyHitSound);
        ExecuteTalent(_tag, bodyDamage, this);
    }
    public virtual void HitBullet()
    {
        DL_reset();
        SoundManager.instance.Play(skin.BulletHitSound);
    }
    /// <summary>
    /// 被击中头部像被击中血流如注的特效
    /// </summary>
    protected virtual void Bleeding()
    {
        // The blood effect is placed on the side matching the sign of the bullet's x.
        GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "headshot_blood", new Vector3(10.6f * Mathf.Sign(transform.position.x),0,0), Quaternion.identity).Play();
    }

    #region Bullet's BSFX
    public virtual void BS_miss()
    {
        if (shootBehaviour == null)
            return;
        // A miss ends the ground and headshot streaks.
        shootBehaviour.BST.hitground = 0;
        shootBehaviour.BST.headshot = 0;
        shootBehaviour.BST.miss++;
        // Needs 5 or more misses, an expired missCD and a right player. For example, miss 5 uses
        // the integer Random.Range(10, 20), which gives 10 to 19. The 4-second cooldown is then
        // set.
        if(shootBehaviour.BST.miss>=5 && shootBehaviour.BST.missCD<=0 && GameController.Instance.rightPlayer!=null)
        {
            GameController.Instance.BS.CreatGroup(UnityEngine.Random.Range(shootBehaviour.BST.miss*2, shootBehaviour.BST.miss * 4), GameController.Instance.BS.BL.Miss_3);
            shootBehaviour.BST.missCD = 4f;
        }

    }
    public virtual void BS_hitground(Collision col)
    {
        if (shootBehaviour == null)
            return;
        // Ground and tower hits share the hitground counter and the groudCD cooldown.
        shootBehaviour.BST.hitground++;
        shootBehaviour.BST.headshot = 0;
        shootBehaviour.BST.miss = 0;
        if (shootBehaviour.BST.hitground >= 5 && shootBehaviour.BST.groudCD <= 0)
        {
            GameController.Instance.BS.CreatGroup(UnityEngine.Random.Range(shootBehaviour.BST.hitground*2, shootBehaviour.BST.hitground * 4), GameController.Instance.BS.BL.Hitground_3);
            shootBehaviour.BST.groudCD = 4f;
        }
    }
    public virtual void BS_hittower(Collision col)
    {
        if (shootBehaviour == null)
            return;
        // Tower hits feed the same streak as ground hits.
        shootBehaviour.BST.hitground++;
        shootBehaviour.BST.headshot = 0;
        shootBehaviour.BST.miss = 0;
        if (shootBehaviour.BST.hitground >= 5 && shootBehaviour.BST.groudCD <= 0)
        {
            GameController.Instance.BS.CreatGroup(UnityEngine.Random.Range(shootBehaviour.BST.hitground * 2, shootBehaviour.BST.hitground * 4), GameController.Instance.BS.BL.Hitground_3);
            shootBehaviour.BST.groudCD = 4f;
        }
    }
    public virtual void BS_hitbody(bool ims)
    {
        if (shootBehaviour == null)
            return;
        // Body hits reset every streak. Only move shots add a group, sized 5 to 9.
        shootBehaviour.BST.hitground = 0;
        shootBehaviour.BST.headshot = 0;
        shootBehaviour.BST.miss = 0;
        if (ims)
            GameController.Instance.BS.CreatGroup(UnityEngine.Random.Range(5, 10), GameController.Instance.BS.BL.MoveShot_Body);
    }
    public virtual void BS_hithead(bool ims)
    {
        if (shootBehaviour == null)
            return;
        shootBehaviour.BST.hitground = 0;
        shootBehaviour.BST.headshot++;
        shootBehaviour.BST.miss = 0;
        // Example: the second straight headshot uses Range(6, 10), the third uses Range(9, 15),
        // and from the fourth on HeadShot_3p is used.
        if (shootBehaviour.BST.headshot == 2)
        {
            GameController.Instance.BS.CreatGroup(UnityEngine.Random.Range(shootBehaviour.BST.headshot * 3, shootBehaviour.BST.headshot * 5), GameController.Instance.BS.BL.HeadShot_2);
        }
        if (shootBehaviour.BST.headshot == 3)
        {
            GameController.Instance.BS.CreatGroup(UnityEngine.Random.Range(shootBehaviour.BST.headshot * 3, shootBehaviour.BST.headshot * 5), GameController.Instance.BS.BL.HeadShot_3);
        }
        if (shootBehaviour.BST.headshot > 3)
        {
            GameController.Instance.BS.CreatGroup(UnityEngine.Random.Range(shootBehaviour.BST.headshot * 3, shootBehaviour.BST.headshot * 5), GameController.Instance.BS.BL.HeadShot_3p);
        }
        if (ims)
            GameController.Instance.BS.CreatGroup(UnityEngine.Random.Range(5, 10), GameController.Instance.BS.BL.MoveShot_Head);
    }
    #endregion

    #region Bullet's DLFX
    public virtual void DL_miss()
    {
        if (shootBehaviour == null)
            return;

        if (EshootBehaviour != null)
        {
            EshootBehaviour.DLC.EnemyMiss += 1;
            // At 4 opponent misses it calls Mock and drops back to 2, so every two further misses
            // mock again.
            if (EshootBehaviour.DLC.EnemyMiss == 4)
            {
                EshootBehaviour.DLG.Mock();
                EshootBehaviour.DLC.EnemyMiss -= 2;
            }
        }
        // Any miss ends this shooter's headshot streak.
        shootBehaviour.DLC.HeadShot = 0;
    }
    public virtual void DL_headshot()
    {
        if (shootBehaviour == null)
            return;
        if (EshootBehaviour != null)
            EshootBehaviour.DLC.EnemyMiss = 0;
        shootBehaviour.DLC.HeadShot += 1;
        // At 2 it calls Headshoot and steps back to 1, so each further straight headshot triggers
        // again.
        if (shootBehaviour.DLC.HeadShot == 2)
        {
            shootBehaviour.DLG.Headshoot();
            shootBehaviour.DLC.HeadShot -= 1;
        }
    }
    public virtual void DL_close()
    {
        if (shootBehaviour == null)
            return;
        if (EshootBehaviour != null)
        {
            this.EshootBehaviour.DLC.EnemyMiss = 0;
            // A close pass clears the opponent's miss count and calls Pity.
            this.EshootBehaviour.DLG.Pity();
        }
        shootBehaviour.DLC.HeadShot = 0;
    }
    public virtual void DL_reset()
    {
        if (shootBehaviour == null)
            return;
        // Clears only the opponent's miss count.
        if (EshootBehaviour != null)
            this.EshootBehaviour.DLC.EnemyMiss = 0;
    }
    #endregion
}
