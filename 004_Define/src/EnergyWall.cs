/*
 * A shield whose health drains by one point per interval and also on damage, ending the round
 * through EnemyManager once it reaches zero. The latest instance is kept in Instance.
 */
using UnityEngine;

public class EnergyWall : MonoBehaviour, Health
{
    public static EnergyWall Instance;
    public float hp { get; set; }
    public float consume; //每秒钟消耗的能量
    private float interval;
    private float lastRefresh;

    public float currnetHp { get; set; }  //每一物体所拥有的血量，以及当前血量

    private HaemalStrand haemalStrand;//血条

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        hp =(int)HeroListInfo.Instance.graduate.wallIncrease;
        currnetHp = hp;
        // Consuming 100/180 points per second gives an interval of 1.8 seconds, so 100 points
        // drain in 180 seconds.
        consume = 100f / 180f;
        interval = 1f / consume;
        lastRefresh = Time.time;

        haemalStrand = UiController.Instance.LeftHp;
        haemalStrand.SetName("能量护盾");

        haemalStrand.SetHpRatio((int)currnetHp, (int)hp);
    }

    void Update()
    {
        if (Time.time - lastRefresh >= interval)
        {
            lastRefresh = Time.time;
            currnetHp -= 1;
            haemalStrand.ReduceHaemal(currnetHp, hp);
            if (currnetHp <= 0)
            {
                EnemyManager.Instance.End();
            }
        }
    }

    public void TakeDamage(float damage)
    {
        // Damage is truncated to whole points, so 0.9 damage removes nothing.
        currnetHp -= (int)damage;
        haemalStrand.ReduceHaemal(currnetHp, hp);
        if (currnetHp <= 0)
        {
            currnetHp = 0;
            EnemyManager.Instance.End();
        }
    }

    public void AddHp(float hp)
    {
        currnetHp += (int)hp;
        currnetHp=Mathf.Min(currnetHp,this.hp);
        haemalStrand.SetHeamal(currnetHp,this.hp);
    }

    public void AddHp()
    {
        // Heals 30% of maximum, capped at maximum. With 200 max and 100 current, 100 + 60 gives
        // 160.
        AddHp(this.hp * 0.3f);
    }

    public void TakeDamage(float damage, bool ishit, bool ishead, bool ignore) { }
    public void TakeDamageFromDeBuff(float damage, int numberoftimes) { }
}
