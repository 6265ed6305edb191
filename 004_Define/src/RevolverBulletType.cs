/// <summary>
/// Holds the hero, skin and scene names given to it; GetBullet returns a new RevolverBullet, and
/// GetBulletSkin asks the BulletManager singleton for the revolver skin by skin and scene name.
/// </summary>
public class RevolverBulletType : IBulletType {
  //左轮
  public RevolverBulletType ( string heroName, string bulletSkin, string sceneName ) {
    this.heroName = heroName;
    this.sceneName = sceneName;
    this.bulletSkin = bulletSkin;
  }

  public string bulletSkin { get; set; }

  public string sceneName { get; set; }

  public string heroName { get; set; }

  public Bullet GetBullet ( ) {
    return new RevolverBullet ( );
  }

  public BulletSkin GetBulletSkin ( ) {
    return Singleton<BulletManager>.Instance.GetRevolverBullet (
      bulletSkin, sceneName );
  }
}
