/*
 * Holds one attack's bullet settings; its damage comes from an array indexed by
 * EnemyManager.Instance.difficulty.
 */
using UnityEngine;

public class AttackKind
{
    public string BulletKind;
    public float charge;
    public float shootinterval;
    public float bulletspeed;
    public string bulletway;

    private float[] basedamage;

    public float Damage
    {
        get
        {
            return basedamage[EnemyManager.Instance.difficulty];
        }
    }
}
