/// <summary>
/// 英雄属性，RawRole_&Main 表中按 RoleName 取出的一行
/// </summary>
public class PlayerProperty
{
    public float Hp;
    public int BulletCapacity;
    public float ReloadTime;
    public float TowerMin;
    public float TowerMax;
    public int MoveEnegy;
    public float MoveSpeed;
    public int ConsumeEnergyOnce;
    public int ConsumeEnergyContinue;
    public float ConsumeEnergyRate;
    public int RecoverEnergy;
    public float RecoverRate;
    public float InertiaRate;
    public float AimLineX;
    public float AimLineY;
    public float AimLineASX;
    public float AimLineMaxAsTime;
    public float UpAngle;
    public float DownAngle;
    /// <summary>
    /// These are the lower and upper aim values; PoliceStrafeAim reverses its sweep when the aim
    /// reaches either one.
    /// </summary>
    public float MinAimValue;
    public float MaxAimValue;
    /// <summary>
    /// BulletSpeed and BulletBodyDmg are strings, unlike the single-number fields around them, so
    /// whatever reads them must convert the text itself.
    /// </summary>
    public string BulletSpeed;
    public string BulletBodyDmg;
    public float BulletHeadDamage;
    public float BulletGravity;
    public float BuffTime;
    public float BuffValue;
}
