/// <summary>
/// Holds the numbers of one PvE run, such as start and end times, health, energy, difficulty,
/// chapter and mission; it has no behaviour.
/// </summary>
public class PveSettlement
{
    public float gameStartTime;
    public float gameEndTime;

    public int currentHp;
    public int hp;
    public int playerMaxDoubleHit;
    public int hitRate;
    public int difficulty;
    public int roundNum;
    public int[] StrikeRecord;

    public int currentEnergy;
    public int energy;
    public int chapter;
    public int mission;
}
