/// <summary>
/// Bullet type contract: scene, skin and hero name strings plus getters for Bullet and BulletSkin.
/// </summary>
public interface IBulletType
{
    string sceneName { get; set; }
    string bulletSkin { get; set; }
    string heroName { get; set; }
    Bullet GetBullet();
    BulletSkin GetBulletSkin();
}
