/// <summary>
/// Keeps hero, skin and scene names from the constructor; GetBullet returns a new FiremagicBullet,
/// and GetBulletSkin fetches the fire mage skin from the BulletManager singleton using the skin and
/// scene names.
/// </summary>
public class FiremagicBulletType : IBulletType {
  //法师
  public FiremagicBulletType ( string heroName,
    string bulletSkin, string sceneName ) {
    this.heroName = heroName;
    this.sceneName = sceneName;
    this.bulletSkin = bulletSkin;
  }

  public string sceneName { get; set; }

  public string bulletSkin { get; set; }

  public string heroName { get; set; }

  public Bullet GetBullet ( ) {
    return new FiremagicBullet ( );
  }

  public BulletSkin GetBulletSkin ( ) {
    return Singleton<BulletManager>.Instance.GetFireMagicBullet (
      bulletSkin, sceneName );
  }
}
