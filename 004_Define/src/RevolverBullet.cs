/*
 * Plain bullet of type Bullet that adds nothing to the base firing logic.
 */
using UnityEngine;

public class RevolverBullet : Bullet {
  public RevolverBullet ( ) {
    Init ( ); //是必须写的，不然子弹没有Init
  }

  protected override void Init ( ) {
    bulletType = BulletType.Bullet; //子弹类型
  }

  //发射
  public override void Fire ( ShootBehaviour ps ) {
    base.Fire ( ps ); //父类属性赋值
  }
}
