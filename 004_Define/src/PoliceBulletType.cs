/// <summary>
/// Stores hero, skin and scene names passed in; GetBullet returns a new PoliceBullet, and
/// GetBulletSkin requests the police skin from the BulletManager singleton with the skin and scene
/// names.
/// </summary>
public class PoliceBulletType : IBulletType {
  //警察
  public PoliceBulletType ( string heroName, string bulletSkin,
    string sceneName ) {
    this.heroName = heroName;
    this.sceneName = sceneName;
    this.bulletSkin = bulletSkin;
  }

  public string bulletSkin { get; set; }

  public string sceneName { get; set; }

  public string heroName { get; set; }

  public Bullet GetBullet ( ) {
    return new PoliceBullet ( );
  }

  public BulletSkin GetBulletSkin ( ) {
    return Singleton<BulletManager>.Instance.GetPoliceBullet (
      bulletSkin,
      sceneName );
  }
}
