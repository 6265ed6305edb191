/// <summary>
/// Keeps hero, skin and scene names from construction; GetBullet returns a new QigongBullet, and
/// GetBulletSkin looks up the qigong skin from the BulletManager singleton by skin and scene name.
/// </summary>
public class QigongBulletType : IBulletType {
  //气功
  public QigongBulletType ( string heroName, string bulletSkin,
    string sceneName ) {
    this.heroName = heroName;
    this.sceneName = sceneName;
    this.bulletSkin = bulletSkin;
  }

  public string bulletSkin { get; set; }

  public string sceneName { get; set; }

  public string heroName { get; set; }

  public Bullet GetBullet ( ) {
    return new QigongBullet ( );
  }

  public BulletSkin GetBulletSkin ( ) {
    return Singleton<BulletManager>.Instance.GetQigongBullet (
      bulletSkin, sceneName );
  }
}
