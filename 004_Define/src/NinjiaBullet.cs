/*
 * Runs the ninja hero's standard bullet. Head and body hits spawn a pooled hit effect on the
 * opponent's spine and apply damage scaled by mulDamage. They also rerun and reset talents, and
 * offline attach a NinjiaBleedBuff set from the shooter's NinjiaCharacter. Tower hits use the base
 * handling and then shift the effect.
 */
using UnityEngine;

public class NinjiaBullet : Bullet {
  public NinjiaBullet ( ) {
    bulletType = BulletType.Bullet;
  }

  /// <summary>
  /// Taken from the Renderer in Init when one exists; otherwise it stays null.
  /// </summary>
  public Material material { get; private set; }

  protected override void Init ( ) {
    bulletType = BulletType.Bullet; //子弹类型
    if ( GetComponent<Renderer> ( ) != null ) {
      material = GetComponent<Renderer> ( ).material;
    }
  }

  //发射
  public override void Fire ( ShootBehaviour ps ) {
    base.Fire ( ps ); //父类属性赋值
  }


  protected override void CollisionBody ( Collision col ) {
    HitBody ( isMoveShot );
    ShootBehaviour sb = GetOpponentShootBehaviour ( ); //对面主角脚本
    Effect effect = GenericityPool<Effect>.GetGameObject ( "BattleGround",
      heroType, skin.BodyHit, hitPoint,
      Quaternion.Euler ( transform.eulerAngles.x,
        transform.eulerAngles.y + 180,
        transform.eulerAngles.z ) );
    effect.Play ( sb.bodySpine, 0.4f ); //播放动画
    effect.GetThisBullet ( this );
    sb.TakeDamage ( bodyDamage * shootBehaviour.extraAttributes.mulDamage,
      false, false, true ); //受到伤害
    ExecuteTalentAgain ( ); //天赋命中处理
    if ( !GameController.connected ) {
      // AddComponent adds a new instance on every hit, so bleeds from repeated hits run side by
      // side.
      sb.gameObject
        .AddComponent<NinjiaBleedBuff> ( )
        .Init ( ( NinjiaCharacter ) character );
    }

    ResetTalent ( usedTalent );
  }

  protected override void CollisionHead ( Collision col ) {
    HitHead ( isMoveShot ); //子弹飞行中碰撞头执行的事
    ShootBehaviour sb = GetOpponentShootBehaviour ( ); //对面主角脚本
    Effect effect = GenericityPool<Effect>.GetGameObject ( "BattleGround",
      heroType, skin.HeadHit, hitPoint,
      Quaternion.identity );
    effect.Play ( sb.headSpine, 0.4f ); //播放动画
    effect.GetThisBullet ( this );
    // After Play, only the effect's local x is zeroed; y and z stay as they were.
    Vector3 tempEffPos = effect.transform.localPosition;
    tempEffPos.x = 0;
    effect.transform.localPosition = tempEffPos;
    Bleeding ( ); //子弹减血
    sb.TakeDamage ( headDamage * shootBehaviour.extraAttributes.mulDamage,
      true, //受到伤害
      true, true );
    ExecuteTalentAgain ( ); //天赋命中处理
    if ( !GameController.connected ) {
      sb.gameObject
        .AddComponent<NinjiaBleedBuff> ( )
        .Init ( ( NinjiaCharacter ) character );
    }

    ResetTalent ( usedTalent );
  }

  protected override void CollisionTower ( Collision col ) {
    base.CollisionTower ( col );
    // Uses the effect field after the base handler and moves it 0.1 units toward negative z.
    effect.transform.localPosition += new Vector3 ( 0, 0, -0.1f );
  }
}
