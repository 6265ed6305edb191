/// <summary>
/// Stores the hero, bullet-skin and scene names passed in; GetBullet returns a new BlackmanBullet,
/// and GetBulletSkin looks up the skin from the BulletManager singleton by skin and scene name.
/// </summary>
public class BlackmanBulletType : IBulletType {
  //黑人
  public BlackmanBulletType ( string heroName, string bulletSkin,
    string sceneName ) {
    this.heroName = heroName;
    this.sceneName = sceneName;
    this.bulletSkin = bulletSkin;
  }

  public string bulletSkin { get; set; }

  public string sceneName { get; set; }

  public string heroName { get; set; }

  public Bullet GetBullet ( ) {
    return new BlackmanBullet ( );
  }

  public BulletSkin GetBulletSkin ( ) {
    return Singleton<BulletManager>.Instance.GetBlackmanBullet (
      bulletSkin,
      sceneName );
  }
}
