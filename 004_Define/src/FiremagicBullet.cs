/*
 * Handles the fire mage's charged element bullet. Fire reads its level from the
 * FiremagicCharacter's index, then zeroes that index. The level picks the scale from the
 * character's size array and the body damage from a table parsed once. It is then stored one
 * higher, so hit handlers use bulletLevel - 1 for the hit sound and for the burn buff added on
 * head or body hits. Bullet hits lower the level through SetBulletLevel, shrinking the bullet or
 * destroying it at zero.
 */
using System;
using UnityEngine;

public class FiremagicBullet : Bullet {
  private FiremagicCharacter fc;
  /// <summary>
  /// Body damage for each charge level, parsed from BulletBodyDmg.
  /// </summary>
  private int[] damage;

  /// <summary>
  /// Three entries, so bulletLevel - 1 must stay between 0 and 2.
  /// </summary>
  private string[] hitSound = {
    "Firemagic_bom_s", "Firemagic_bom_m","Firemagic_bom_l"
  };

  public FiremagicBullet ( ) {
    Init ( ); //是必须写的，不然子弹没有Init
  }

  protected override void Init ( ) {
    bulletType = BulletType.Element; //子弹类型
  }

  //发射
  public override void Fire ( ShootBehaviour shootBehaviour ) {
    base.Fire ( shootBehaviour ); //父类属性赋值
    fc = ( FiremagicCharacter ) shootBehaviour.heroCharacter;
    bulletLevel = fc.index;
    fc.index = 0;
    transform.localScale = fc.size[bulletLevel];
    bodyDamage = damage[bulletLevel] +
                 ( int ) shootBehaviour.extraAttributes.addDamage;
    // Head damage is body damage times BulletHeadDamage, truncated: body 30 with factor 1.5 gives
    // 45.
    headDamage = ( int ) ( bodyDamage * playerProperty.BulletHeadDamage );
    // Kept one above the array index, so zero marks a spent bullet in SetBulletLevel and
    // CollisionEnd.
    bulletLevel ++;
  }

  //设置子弹属性
  protected override void SetBulletProperty ( PlayerProperty pp ) {
    // Parses only once; after the first call playerProperty is set and later calls return at once.
    if ( playerProperty != null ) {
      return;
    }

    playerProperty = pp;
    speed = new float[1];
    speed[0] = int.Parse ( pp.BulletSpeed ) +
               shootBehaviour.extraAttributes.addBulletSpeed;
    // A value such as "10|20|30" yields damage {10, 20, 30}; int.Parse throws on any non-integer
    // part.
    string[] strs = pp.BulletBodyDmg.Split ( '|' );
    damage = new int[strs.Length];
    for ( int i = 0; i < damage.Length; i++ ) {
      damage[i] = int.Parse ( strs[i] );
    }

    _gravity = pp.BulletGravity;
  }

  protected override void CollisionBody ( Collision col ) {
    base.CollisionBody ( col );
    int i = bulletLevel - 1;
    col.transform.parent.gameObject.AddComponent<FiremagicFiringBuff> ( ).Init
      ( i, fc, ( FiremagicSilenceSkill ) skill );
    SoundManager.instance.Play ( hitSound[i] );
  }

  protected override void CollisionHead ( Collision col ) {
    base.CollisionHead ( col );
    int i = bulletLevel - 1;
    col.transform.parent.gameObject.AddComponent<FiremagicFiringBuff> ( ).Init
      ( i, fc, ( FiremagicSilenceSkill ) skill );
    SoundManager.instance.Play ( hitSound[i] );
  }

  protected override void CollisionTower ( Collision col ) {
    base.CollisionTower ( col );
    int i = bulletLevel - 1;
    SoundManager.instance.Play ( hitSound[i] );
  }

  protected override void CollisionBullet ( Collision col ) {
    int i = bulletLevel - 1;
    SoundManager.instance.Play ( hitSound[i] );
    base.CollisionBullet ( col );
  }

  protected override void CollisionGround ( Collision col ) {
    base.CollisionGround ( col );
    int i = bulletLevel - 1;
    SoundManager.instance.Play ( hitSound[i] );
  }

  protected override void CollisionPaperBullet ( Collision col ) {
    var bullet = col.collider.GetComponent<Bullet> ( );
    if ( bullet == null ) {
      Debug.LogError ( "bullet是空的" );
      return;
    }

    // Clears isCollider on this bullet and tells the paper bullet it was hit through
    // OnCollisionBullet.
    isCollider = false;
    bullet.OnCollisionBullet ( );
  }

  //碰撞实行所有以后要执行的方法
  protected override void CollisionEnd ( ) {
    // Another bullet hit keeps it flying while levels remain; paper bullets and rays neither stop
    // nor destroy it; every other tag destroys it.
    if ( _tag == "Bullet" && bulletLevel > 0 ) {
      isCollider = false;
      return;
    }

    if ( _tag == "PaperBullet" || _tag == "Ray" ) {
    } else {
      Singleton<BulletManager>.Instance.DestroyBullet ( this );
    }
  }

  public override void SetBulletLevel ( int num ) {
    // Level 3 hit for 1 drops to 2 and takes index 1 stats; level 1 hit for 1 reaches 0 and is
    // destroyed.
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
    transform.localScale = fc.size[num];
    // Takes the table value alone; the addDamage bonus that Fire adds is not applied here.
    bodyDamage = damage[num];
    headDamage = ( int ) ( bodyDamage * playerProperty.BulletHeadDamage );
  }
}
