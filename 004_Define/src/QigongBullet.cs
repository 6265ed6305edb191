/*
 * Runs the qigong hero's charged element bullet. SetBulletProperty parses per-level speeds and one
 * table whose first half is damage and second half is daze time. Fire takes the level from
 * QigongCharacter.GetIndex, resets the character and applies that level's damage, speed and scale.
 * Head hits also play a daze effect and start the opponent's InDaze coroutine for that level's
 * time. Bullet hits lower the level through SetBulletLevel until it is destroyed.
 */
using System.Timers;
using UnityEngine;

public class QigongBullet : Bullet {
  private int[] damage;
  private float[] dazeTime;
  /// <summary>
  /// The paper bullet last struck, kept for the OnCollisionBullet call.
  /// </summary>
  private Bullet colliderBullet;

  public QigongBullet ( ) {
    Init ( ); //是必须写的，不然子弹没有Init
  }

  protected override void Init ( ) {
    bulletType = BulletType.Element; //子弹类型
  }

  protected override void SetBulletProperty ( PlayerProperty pp ) {
    if ( playerProperty != null ) {
      return;
    }

    playerProperty = pp;
    string[] strs = pp.BulletSpeed.Split ( '|' );
    speed = new float[strs.Length];
    for ( int i = 0; i < strs.Length; i++ ) {
      speed[i] = int.Parse ( strs[i] );
    }

    string[] _strs = playerProperty.BulletBodyDmg.Split ( '|' );
    // "10|20|30|1|2|3" has six parts, so damage = {10, 20, 30} and dazeTime = {1, 2, 3}; with
    // seven parts the last value wraps to dazeTime[0] through i % 3.
    damage = new int[_strs.Length / 2];
    dazeTime = new float[damage.Length];
    for ( int i = 0; i < _strs.Length; i++ ) {
      if ( i < damage.Length ) {
        damage[i] = int.Parse ( _strs[i] );
      } else {
        // Parsed as int, so daze times are whole seconds.
        dazeTime[i % dazeTime.Length] = int.Parse ( _strs[i] );
      }
    }
  }

  //发射
  public override void Fire ( ShootBehaviour shootBehaviour ) {
    base.Fire ( shootBehaviour ); //父类属性赋值
    ( ( QigongCharacter ) character ).GetIndex ( out bulletLevel );
    ( ( QigongCharacter ) character ).Reset ( );
    bodyDamage = damage[bulletLevel] +
                 ( int ) shootBehaviour.extraAttributes.addDamage;
    headDamage = ( int ) ( bodyDamage * playerProperty.BulletHeadDamage );
    // Base speed for the level plus the shooter's bonus: base 8 with bonus 2 gives 10.
    currentSpeed = speed[bulletLevel] +
                   shootBehaviour.extraAttributes.addBulletSpeed;
    transform.localScale = ( ( QigongCharacter ) character ).size[bulletLevel];
    // Stored one above the index; CollisionHead reads dazeTime[bulletLevel - 1].
    bulletLevel ++;
  }

  //客机更新
  protected override void ClientUpdate ( ) {
    transform.position += moveSpeed * currentSpeed * Time.fixedDeltaTime;
  }

  public override void SetBulletLevel ( int num ) {
    // Level 2 hit for 1 drops to 1 and takes index 0 stats; reaching 0 destroys it.
    bulletLevel = bulletLevel - num;
    if ( bulletLevel > 0 ) {
      //等于0就不用加减，切换子弹了。大于0就切换子弹
      int param = bulletLevel - 1;
      SetBulletByLevel ( param );
    } else {
      Singleton<BulletManager>.Instance.DestroyBullet ( this );
    }
  }

  private void SetBulletByLevel ( int num ) {
    bodyDamage = damage[num];
    headDamage = ( int ) ( bodyDamage * playerProperty.BulletHeadDamage );
    //最终速度 = 初始速度 + 速度加成值
    currentSpeed = speed[num] + shootBehaviour.extraAttributes.addBulletSpeed;
    transform.localScale = ( ( QigongCharacter ) character ).size[num];
  }

  //子弹打中敌人头部执行
  protected override void CollisionHead ( Collision col ) {
    HitHead ( isMoveShot ); //子弹飞行中碰撞头执行的事
    HitBodyOrHead ( col ); //碰撞敌人身体或头部
    ShootBehaviour sb = GetOpponentShootBehaviour ( ); //对面主角脚本
    Bleeding ( ); //子弹减血
    //控制子弹的打击效果
    GenericityPool<Effect>.GetGameObject ( "BattleGround",
        heroType, "Qigong_HeadHit_Debuff", sb.hpPos.position,
        Quaternion.Euler ( transform.eulerAngles.x, transform.eulerAngles.y,
          transform.eulerAngles.z ) )
      .Play ( sb.skillPos, dazeTime[bulletLevel - 1] ); //播放动画
    effect = GenericityPool<Effect>.GetGameObject ( "BattleGround",
      heroType, skin.HeadHit, hitPoint,
      Quaternion.Euler ( transform.eulerAngles.x, transform.eulerAngles.y,
        transform.eulerAngles.z ) );
    effect.Play ( null );
    effect.GetThisBullet ( this );
    sb.TakeDamage ( headDamage * shootBehaviour.extraAttributes.mulDamage,
      true, //受到伤害
      true, true );
    ExecuteTalentAgain ( ); //天赋命中处理
    ResetTalent ( usedTalent );
    // Started on the CoroutineManager singleton, so the daze does not stop when this bullet's
    // object is disabled or destroyed.
    Singleton<CoroutineManager>.Instance.StartCoroutine (
      sb.InDaze ( sb, dazeTime[bulletLevel - 1] ) ); //眩晕
  }

  protected override void CollisionPaperBullet ( Collision col ) {
        colliderBullet = col.collider.GetComponent<Bullet> ( );
    if ( colliderBullet == null ) {
      Debug.LogError ( "bullet是空的" );
      return;
    }
    isCollider = false;
    colliderBullet.OnCollisionBullet ( );
  }

  //碰撞实行所有以后要执行的方法
  protected override void CollisionEnd ( ) {
    // Another bullet hit keeps it flying while levels remain; paper bullets and rays leave it
    // alone; other tags destroy it.
    if ( _tag == "Bullet" && bulletLevel > 0 ) {
      isCollider = false;
      return;
    }

    if ( _tag == "PaperBullet" || _tag == "Ray" ) {
    } else {
      Singleton<BulletManager>.Instance.DestroyBullet ( this );
    }
  }
}
