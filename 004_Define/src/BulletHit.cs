/// <summary>
/// Bullet hit modes from Normal 0 through DestroyAll 3.
/// </summary>
public enum BulletHit
{
    Normal,
    Level,
    Indie,
    DestroyAll,
}
