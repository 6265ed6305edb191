/*
 * Runs the sniper bullet. Offline its damage grows with the shooter's charge timer, and a ground
 * or tower hit can end in a skill explosion. Fire arms the skill if untriggered, adds timer times
 * addDamage to base damage and zeroes the timer. Each update checks whether the front point has
 * fallen to y -2.4, then computes the ground contact and runs ground handling. OpenParclose, once
 * armed by such a hit, spawns the skill effect at the stored point.
 */
using UnityEngine;

public class SniperBullet : Bullet {
  private Vector3 groundHitPoint; //碰到地面点
  private bool isOpenParclose;

  [SerializeField] private Vector3 hitOffset;

  private CapsuleCollider sniperCollider;

  public bool isGround { get; private set; }

  public bool HitGrounded;

  public SniperBullet ( ) {
    Init ( ); //是必须写的，不然子弹没有Init
  }

  protected override void Init ( ) {
    bulletType = BulletType.Bullet; //子弹类型
  }

  //发射
  public override void Fire ( ShootBehaviour sb ) {
    base.Fire ( sb ); //父类属性赋值
    if ( !sniperCollider ) {
      sniperCollider = GetComponent<CapsuleCollider> ( );
    }

    //如果大招标识未被赋值
    if ( skill.isTrigger == 0 ) {
      skill.GetBullet ( this ); //得到大招子弹信息
    }

    int extraDamage = 0;
    SniperCharacter sc = ( SniperCharacter ) sb.heroCharacter;
    if ( GameController.connected ) {
    } else {
      // Timer 2.5 with addDamage 4 adds 10; the cast truncates, so 2.9 × 4 = 11.6 adds 11.
      extraDamage = ( int ) ( sc.timer * sc.addDamage );
    }

    sc.timer = 0;
    bodyDamage = _bodyDamage + extraDamage +
                 ( int ) sb.extraAttributes.addDamage;
    headDamage = ( int ) ( bodyDamage * sb.playerProperty.BulletHeadDamage );
    isOpenParclose = false;
  }

  //子弹运行时做的事
  protected override void UpDate ( ) {
    if ( frontPoint.position.y <= -2.4f && !isCollider ) {
      isCollider = true;
      isGround = true;
      isOpenParclose = true;
      _tag = "Ground";
      // Downward tilt in degrees: eulerAngles.z 330 gives 30.
      float num1 = 360 - transform.eulerAngles.z;
      float x = Mathf.Abs ( -2.4f - transform.position.y );
      // Mathf.Tan takes radians, so num1 is converted from degrees first.
      float z = Mathf.Abs ( x / Mathf.Tan ( num1 * Mathf.Deg2Rad ) );
      // Traces back along the flight line to where it crossed y = -2.4: 0.5 below at 30 degrees
      // gives z = 0.5 / tan 30° ≈ 0.87, stepped against playerNormal.
      hitPoint = new Vector3 ( transform.position.x - z * shootBehaviour.playerNormal,
        -2.4f, 0 );
      groundHitPoint = hitPoint;
      ResetStatistica ( ); //重置霰弹数量
      // The override of CollisionGround is empty, so the base version is called directly with no
      // collision.
      base.CollisionGround ( null );
      // Sent only when operation.isLeft is set, and once per bullet, since HitGrounded is never
      // cleared in this class.
      if ( shootBehaviour.operation.isLeft && !HitGrounded ) {
        HitGrounded = true;
        Net_out.Hit ( bulletID, global::HitBody.Ground, -1, ServerLeft );
      }
    }
  }

  //开启爆炸流星动画
  public void OpenParclose ( ) {
    if ( !isOpenParclose ) {
      return;
    }

    Effect eff = null;
    // Ground hits put the effect at y -3 turned 90 degrees on z; tower hits use the stored point
    // with no rotation.
    if ( isGround ) {
      eff = GenericityPool<Effect>.GetGameObject ( "BattleGround",
        heroType, "Skill_SniperGirl",
        new Vector3 ( groundHitPoint.x, -3, 0.2f ),
        Quaternion.Euler ( 0, 0, 90 ) );
    } else {
      eff = GenericityPool<Effect>.GetGameObject ( "BattleGround",
        heroType, "Skill_SniperGirl",
        new Vector3 ( groundHitPoint.x, groundHitPoint.y, 0.2f ),
        Quaternion.identity );
    }

    eff.Play ( null );
    SoundManager.instance.Play ( "Sniper_skillhit" ); //流星SOUND
    eff.GetThisBullet ( this );
    skill.isTrigger = SkillState.Shoot;
    isSkillBullet = false;
    isOpenParclose = false;
  }

  //子弹打中掩体执行的事
  protected override void CollisionTower ( Collision col ) {
    groundHitPoint = hitPoint;
    isGround = false;
    isOpenParclose = true;
    base.CollisionTower ( col ); //调用父类碰撞方法
  }

  //子弹打中地面执行的事
  protected override void CollisionGround ( Collision col ) {
  }

  //子弹打中敌人身体执行的事
  protected override void CollisionBody ( Collision col ) {
    base.CollisionBody ( col ); //调用父类碰撞方法
  }

  //子弹打中敌人头部执行
  protected override void CollisionHead ( Collision col ) {
    base.CollisionHead ( col ); //调用父类碰撞方法
  }

  //碰撞实行所有以后要执行的方法
  protected override void CollisionEnd ( ) {
    if ( _tag == "PaperBullet" || _tag == "Ray" ) {
      return;
    }

    // An open skill with no explosion pending is marked as shot here, since OpenParclose will not
    // run it.
    if ( skill.isTrigger == SkillState.Open && !isOpenParclose ) {
      isSkillBullet = false;
      skill.isTrigger = SkillState.Shoot;
    }

    Singleton<BulletManager>.Instance.DestroyBullet ( this );
  }
}
