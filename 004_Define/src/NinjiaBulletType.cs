/// <summary>
/// Holds hero, skin and scene names from construction; GetBullet creates a new NinjiaBullet, and
/// GetBulletSkin asks the BulletManager singleton for the ninja skin by skin and scene name.
/// </summary>
public class NinjiaBulletType : IBulletType {
  //忍者
  public NinjiaBulletType ( string heroName, string bulletSkin,
    string sceneName ) {
    this.heroName = heroName;
    this.sceneName = sceneName;
    this.bulletSkin = bulletSkin;
  }

  public string sceneName { get; set; }

  public string bulletSkin { get; set; }

  public string heroName { get; set; }

  public Bullet GetBullet ( ) {
    return new NinjiaBullet ( );
  }

  public BulletSkin GetBulletSkin ( ) {
    return Singleton<BulletManager>.Instance.GetNinjiaBullet (
      bulletSkin,
      sceneName );
  }
}
