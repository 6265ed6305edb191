/*
 * Handles a tower buff icon being collected. Init parents the icon to its tower and stores its
 * kind and level. AddBuffAndDestroy runs GenerateBuffEffect on the shooter, which removes the
 * tower entry, plays feedback and applies the bonus, then undoes timed bonuses after lifeTime.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 塔上的Buff图标。被子弹击中后图标回收，Buff加到射击者身上：
/// 治疗回复 10%×等级 的最大血量；攻击、瞄准在 lifeTime 秒内把伤害倍率、瞄准线长度提高 10%×等级（lifeTime 为0则一直有效）
/// </summary>
public class Buff : MonoBehaviour
{
    public int id;
    private BuffType type;
    private int level;

    public void Init(Transform tower, BuffType type, int level, int id)
    {
        this.type = type;
        this.level = level;
        this.id = id;
        transform.SetParent(tower);
    }

    public void AddBuffAndDestroy(ShootBehaviour sb, float lifeTime = 0)
    {
        // The coroutine runs on the shooter, not on this icon, so it keeps going after the icon is
        // deactivated.
        sb.StartCoroutine(GenerateBuffEffect(sb, 0, lifeTime));
    }

    public IEnumerator GenerateBuffEffect(ShootBehaviour sb, float delay, float lifeTime)
    {
        // 已被吸收（回收进池）的图标不再生效
        if (!gameObject.activeSelf)
            yield break;
        TowerManager.Instance.DeleteTowerBuff(id);
        yield return new WaitForSeconds(delay);

        // Level 2 gives rate 0.2: heal adds 20% of hp, and attack multiplies mulDamage by 1.2 and
        // later divides by 1.2, so stacked attack buffs each undo only their own factor.
        float rate = 0.1f * level;
        GenericityPool<Effect>.GetGameObject("BattleGround", "Buff", "Tower_Buff_Acquire_" + type, sb.transform.position, Quaternion.identity).Play(null, 2);
        SoundManager.instance.Play("buff_hit_Tbuff_" + type);
        switch (type)
        {
            case BuffType.Heal:
                sb.AddHp(sb.hp * rate);
                yield break;
            case BuffType.Atk:
                sb.extraAttributes.mulDamage *= 1 + rate;
                break;
            case BuffType.Aim:
                SetAimLine(sb, 1 + rate);
                break;
        }
        if (lifeTime <= 0)
            yield break;
        yield return new WaitForSeconds(lifeTime);
        if (type == BuffType.Atk)
            sb.extraAttributes.mulDamage /= 1 + rate;
        else
            SetAimLine(sb, 1 / (1 + rate));
    }

    private void SetAimLine(ShootBehaviour sb, float scale)
    {
        Vector3 v = sb.aimLine.transform.localScale;
        v.x *= scale;
        sb.aimLine.transform.localScale = v;
    }
}
