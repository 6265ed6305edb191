/// <summary>
/// Keeps the hero, skin and scene names from construction; GetBullet builds a new BowmanBullet, and
/// GetBulletSkin passes the skin and scene names to the BulletManager singleton.
/// </summary>
public class BowmanBulletType : IBulletType {
  //弓箭手
  public BowmanBulletType ( string heroName, string bulletSkin,
    string sceneName ) {
    this.heroName = heroName;
    this.sceneName = sceneName;
    this.bulletSkin = bulletSkin;
  }

  public string bulletSkin { get; set; }

  public string sceneName { get; set; }

  public string heroName { get; set; }

  public Bullet GetBullet ( ) {
    return new BowmanBullet ( );
  }

  public BulletSkin GetBulletSkin ( ) {
    return Singleton<BulletManager>.Instance.GetBowManBullet (
      bulletSkin,
      sceneName );
  }
}
