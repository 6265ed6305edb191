/// <summary>
/// Stores the hero, skin and scene names from the constructor; GetBullet returns a new
/// SniperBullet, and GetBulletSkin gets the sniper skin from the BulletManager singleton by skin
/// and scene name.
/// </summary>
public class SniperBulletType : IBulletType {
  //狙击
  public SniperBulletType ( string heroName,
    string bulletSkin, string sceneName ) {
    this.heroName = heroName;
    this.sceneName = sceneName;
    this.bulletSkin = bulletSkin;
  }

  public string sceneName { get; set; }

  public string bulletSkin { get; set; }

  public string heroName { get; set; }

  public Bullet GetBullet ( ) {
    return new SniperBullet ( );
  }

  public BulletSkin GetBulletSkin ( ) {
    return Singleton<BulletManager>.Instance.GetSniperBullet (
      bulletSkin, sceneName );
  }
}
