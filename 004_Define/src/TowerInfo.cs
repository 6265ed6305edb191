/*
 * Describes one tower sprite in battle. Start caches its collider and its top, center and bottom
 * anchors, and derives an x position and a bound from the sprite width, offset toward x = 0. It
 * also makes one empty buff slot per anchor. GenerateBuffIcon fills a slot, deleting its previous
 * buff through TowerManager. AddBuffAndDestroy starts every held buff's effect on a shooter, and
 * Clear deletes and empties all slots.
 */
using System.Collections.Generic;
using UnityEngine;

public class TowerInfo : MonoBehaviour
{
    public float x { get; private set; }
    public float bound { get; private set; }
    public BoxCollider boxCollider { get; private set; }
    private Transform[] towerPoint;
    private Dictionary<int, Buff> towerBuffDict;
    private void Start()
    {
        boxCollider = GetComponent<BoxCollider>();

        towerPoint = new Transform[3];
        towerPoint[0] = transform.Find("top");
        towerPoint[1] = transform.Find("center");
        towerPoint[2] = transform.Find("bottom");

        float spriteWidth = GetComponent<SpriteRenderer>().bounds.size.x;
        // Mathf.Sign gives -1 for negative x and 1 otherwise, including 0.
        float sign = Mathf.Sign(transform.position.x);
        // E.g. a tower at x = 6 with a sprite width of 3 gets x = 6 - 1 = 5 and bound = 6 - 1.5 +
        // 0.3 = 4.8.
        x = transform.position.x + spriteWidth / 3 * -sign;
        bound = transform.position.x + spriteWidth / 2 * -sign + 0.3f * sign;

        // Keys 0 to 2 match the towerPoint indexes used as posIndex; Clear relies on keys running
        // from 0 to Count - 1.
        towerBuffDict = new Dictionary<int, Buff>();
        for (int i = 0; i < towerPoint.Length; i++)
        {
            towerBuffDict.Add(i, null);
        }
    }
    /// <summary>
    /// Takes the sprite from TowerManager by name and registers this tower there as the left or
    /// right tower.
    /// </summary>
    public void SetTowerSprite(string towerName, bool isLeft)
    {
        GetComponent<SpriteRenderer>().sprite = TowerManager.Instance.GetTowerSprite(towerName);
        if (isLeft)
        {
            TowerManager.Instance.LeftTower = this;
        }
        else
        {
            TowerManager.Instance.RightTower = this;
        }
    }

    public Buff GenerateBuffIcon(int id, int posIndex, int level, BuffType type)
    {
        // posIndex must be 0, 1 or 2, the anchor indexes set in Start.
        var effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Buff", "TowerBuff_Create", towerPoint[posIndex].position, Quaternion.identity);
        effect.Play(null, 0.5f);

        var buff = GenericityPool<Buff>.GetGameObject("BattleGround", "Buff", "Tower_BuffIcon_" + type + "_" + level, towerPoint[posIndex].position, Quaternion.identity);
        buff.Init(transform, type, level, id);
        SoundManager.instance.Play("buff_gen_" + type);
        if (towerBuffDict[posIndex] != null)// 删除已经存在的Buff
        {
            // The new buff already exists and is placed at this point; only the old one is
            // removed, by its id.
            TowerManager.Instance.DeleteTowerBuff(towerBuffDict[posIndex].id);
        }
        towerBuffDict[posIndex] = buff;
        return buff;
    }

    /// <summary>
    /// Each held buff's GenerateBuffEffect runs as a coroutine on the shooter, so it stops if that
    /// object is disabled or destroyed; 0.2f and lifeTime are passed through unchanged.
    /// </summary>
    public void AddBuffAndDestroy(ShootBehaviour sb, float lifeTime = 0)
    {
        foreach (var buff in towerBuffDict)
        {
            if (buff.Value == null)
                continue;
            sb.StartCoroutine(buff.Value.GenerateBuffEffect(sb, 0.2f, lifeTime));
        }
    }
    public void Clear()
    {
        for (int i = 0; i < towerBuffDict.Count; i++)
        {
            if (towerBuffDict[i] != null)
            {
                TowerManager.Instance.DeleteTowerBuff(towerBuffDict[i].id);
                towerBuffDict[i] = null;
            }
        }
    }
}
