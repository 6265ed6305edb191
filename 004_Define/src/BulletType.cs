/// <summary>
/// Bullet kinds Bullet, Element, Paper and Ray, valued 0 to 3.
/// </summary>
public enum BulletType
{
    Bullet,
    Element,
    Paper,
    Ray,
}
