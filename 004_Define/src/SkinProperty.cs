/// <summary>
/// Stat bonuses for a skin, which HeroSkin reads as flat amounts or as percentages. Each value sits
/// in a nullable field whose property returns 0 while the field is unset, so a missing entry adds
/// nothing; e.g. an unset FireSpeed makes HeroSkin's multiplier 1 + 0/100 = 1.
/// </summary>
public class SkinProperty
{
    public override string ToString()
    {
        // Reads the hp field directly, so an unset hp prints as empty while the other nine values
        // print 0. HitTime and StorageTime are left out.
        return $"{hp},{AimLine},{BulletSpeed},{Damage},{ReloadSpeed},{SkillConsumeRate},{SkillConsume},{BulletCapacity},{FireSpeed},{MoveConsumeRate}";
    }

    private int? hp;
    private int? aimLine;
    private int? bulletSpeed;
    private int? damage;
    private int? reloadSpeed;
    private int? skillConsumeRate;
    private int? skillConsume;
    private int? bulletCapacity;
    private int? fireSpeed;
    private int? moveConsumeRate;
    private float? hitTime;
    private float? storageTime;

    public int Hp { get => hp ?? 0; set => hp = value; }
    public int AimLine { get => aimLine ?? 0; set => aimLine = value; }
    public int BulletSpeed { get => bulletSpeed ?? 0; set => bulletSpeed = value; }
    public int Damage { get => damage ?? 0; set => damage = value; }
    public int ReloadSpeed { get => reloadSpeed ?? 0; set => reloadSpeed = value; }
    public int SkillConsumeRate { get => skillConsumeRate ?? 0; set => skillConsumeRate = value; }
    public int SkillConsume { get => skillConsume ?? 0; set => skillConsume = value; }
    public int BulletCapacity { get => bulletCapacity ?? 0; set => bulletCapacity = value; }
    public int FireSpeed { get => fireSpeed ?? 0; set => fireSpeed = value; }
    public int MoveConsumeRate { get => moveConsumeRate ?? 0; set => moveConsumeRate = value; }
    public float HitTime { get => hitTime ?? 0; set => hitTime = value; }
    public float StorageTime { get => storageTime ?? 0; set => storageTime = value; }
}
