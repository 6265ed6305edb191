/// <summary>
/// Holds the hero, skin and scene names given at construction; GetBullet returns a new ClownBullet,
/// and GetBulletSkin asks the BulletManager singleton for the clown skin by skin and scene name.
/// </summary>
public class ClownBulletType : IBulletType {
  //小丑
  public ClownBulletType ( string heroName, string bulletSkin,
    string sceneName ) {
    this.heroName = heroName;
    this.sceneName = sceneName;
    this.bulletSkin = bulletSkin;
  }

  public string bulletSkin { get; set; }

  public string heroName { get; set; }

  public string sceneName { get; set; }

  public Bullet GetBullet ( ) {
    return new ClownBullet ( );
  }

  public BulletSkin GetBulletSkin ( ) {
    return Singleton<BulletManager>.Instance.GetClownBullet (
      bulletSkin,
      sceneName );
  }
}
