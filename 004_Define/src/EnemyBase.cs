/*
 * Abstract base for the enemy types that declares the hp values and the damage entry points.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 此类为杂鱼，boss，障碍的一级基类，声明Hp属性
/// </summary>
public abstract class EnemyBase : MonoBehaviour, Health
{

    public virtual float currnetHp { get; set; }  //当前血量

    public virtual float hp { get; set; } //最大血量


    protected EnemyDisplay enemyDisplay;

    /// <summary>
    /// Reads through enemyDisplay, so that field must be assigned before isDisplay is read.
    /// </summary>
    public bool isDisplay { get { return enemyDisplay.isDisplay; } }

    public abstract void AddHp(float hp);

    public abstract void TakeDamage(float damage);

    public abstract void TakeDamage(float damage, bool ishit, bool ishead, bool ignore);

    public abstract void TakeDamageFromDeBuff(float damage, int numberoftimes);

    public abstract void NotTakeDamage();
}
