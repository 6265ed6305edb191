/*
 * Runs the clown hero's paper-type bullet. Fire resets scales, starts the bullet at the shooter's
 * fire point and arms the shooter's skill on the first untriggered shot. In flight the particle
 * child is tilted by horizontal direction. Head and body hits damage the opponent, spawn a pooled
 * hit effect and add a curse talent. Meeting another bullet or a paper bullet keeps it flying; any
 * other collision end hands it to BulletManager.DestroyBullet.
 */
using UnityEngine;

public class ClownBullet : Bullet {
  public Transform poker;

  public ClownBullet ( ) {
    Init ( ); //是必须写的，不然子弹没有Init
  }

  protected override void Init ( ) {
    bulletType = BulletType.Paper; //子弹类型
  }

  private void Awake ( ) {
    // Fire and UpDate use poker with no null check, so the prefab needs a child with exactly this
    // name.
    poker = transform.Find ( "Particle System" );
  }

  //发射
  public override void Fire ( ShootBehaviour shootBehaviour ) {
    poker.localScale = Vector3.one;
    transform.localScale = Vector3.one;
    transform.position = shootBehaviour.firePoint.position;
    base.Fire ( shootBehaviour ); //父类属性赋值
    //如果大招还没打开
    if ( skill.isTrigger == 0 ) {
      skill.GetBullet ( this ); //得到大招子弹信息
      skill.isTrigger = 1;
      skill.DestroyEffect ( ); //销毁控制特效
    }
  }

  //客机更新
  protected override void ClientUpdate ( ) {
    // Position advances by moveSpeed * currentSpeed each fixed step: e.g. speed 10 with
    // fixedDeltaTime 0.02 moves 0.2 units along moveSpeed.
    transform.position += moveSpeed * currentSpeed * Time.fixedDeltaTime;
  }

  //子弹运行时做的事
  protected override void UpDate ( ) {
    // Positive x flight sets the particle tilt to -150 degrees and negative x to -30; at zero
    // horizontal speed the angle is left as it was.
    if ( moveSpeed.x > 0 ) {
      if ( poker.localEulerAngles.x != -150 ) {
        poker.localEulerAngles = new Vector3 ( -150, 0, 0 );
      }
    } else if ( moveSpeed.x < 0 ) {
      if ( poker.localEulerAngles.x != -30 ) {
        poker.localEulerAngles = new Vector3 ( -30, 0, 0 );
      }
    }
  }

  //碰撞到头
  protected override void CollisionHead ( Collision col ) {
    ShootBehaviour sb = GetOpponentShootBehaviour ( ); //对面主角脚本
    HitHead ( isMoveShot ); //子弹飞行中碰撞头执行的事
    HitBodyOrHead ( col ); //碰撞敌人身体或头部
    Bleeding ( ); //子弹减血
    //控制子弹的打击效果
    effect = GenericityPool<Effect>.GetGameObject ( "BattleGround",
      heroType, skin.HeadHit, hitPoint,
      Quaternion.Euler ( transform.eulerAngles.x, transform.eulerAngles.y,
        transform.eulerAngles.z ) );
    effect.Play ( sb.headSpine ); //播放动画
    effect.GetThisBullet ( this );
    // Head hits pass true for the first two flags while body hits pass false; both scale damage by
    // the shooter's mulDamage.
    sb.TakeDamage ( headDamage * shootBehaviour.extraAttributes.mulDamage, true, //受到伤害
      true, true );
    ExecuteTalentAgain ( ); //天赋命中处理
    ResetTalent ( usedTalent );
    AddCurse ( sb );
    if ( sb == null ) {
      throw new System.Exception ( sb + "is null" );
    }
  }

  //碰撞到身体
  protected override void CollisionBody ( Collision col ) {
    HitBody ( isMoveShot );
    HitBodyOrHead ( col ); //碰撞敌人身体或头部
    ShootBehaviour sb = GetOpponentShootBehaviour ( ); //对面主角脚本
    sb.TakeDamage ( bodyDamage * shootBehaviour.extraAttributes.mulDamage,
      false, false, true ); //受到伤害
    ExecuteTalentAgain ( ); //天赋命中处理
    ResetTalent ( usedTalent );
    effect = GenericityPool<Effect>.GetGameObject ( "BattleGround",
      heroType, skin.BodyHit, hitPoint,
      Quaternion.Euler ( transform.eulerAngles.x,
        transform.eulerAngles.y + 180,
        transform.eulerAngles.z ) );
    effect.Play ( sb.bodySpine, 2 ); //播放动画
    effect.GetThisBullet ( this );
    AddCurse ( sb );
    if ( sb == null ) {
      throw new System.Exception ( sb + "is null" );
    }
  }

  protected override void CollisionPaperBullet ( Collision col ) {
  }

  protected override void CollisionBullet ( Collision col ) {
    // Clears isCollider so a bullet-on-bullet hit does not count this bullet as having collided.
    isCollider = false;
  }

  //碰撞实行所有以后要执行的方法
  protected override void CollisionEnd ( ) {
    // Bullet and PaperBullet tags leave it flying; every other tag destroys it through
    // BulletManager.
    if ( _tag == "Bullet" || _tag == "PaperBullet" ) {
      isCollider = false;
      return;
    }
    Singleton<BulletManager>.Instance.DestroyBullet ( this );
  }

  //添加掉落物减伤效果
  private void AddCurse ( ShootBehaviour sb ) {
    // The cast to ClownCharacter throws InvalidCastException if character is another type; the
    // talent is added and executed only when the opponent's talentList does not already report
    // containing it.
    CurseTalent talent = new CurseTalent ( sb,
      ( ( ClownCharacter ) character ).talent );
    //如果对面不包含这个天赋
    if ( !sb.talentList.Contains ( talent ) ) {
      sb.talentList.Add ( talent );
      talent.Execute ( ); //执行时间
    }
  }
}
