/*
 * Bowman projectile: each shot picks a speed and damage tier from tables parsed once from the
 * player property strings, then flies under accumulated gravity every fixed step. Head and body
 * hits spawn a pooled hit effect and deal damage scaled by the shooter's multiplier. They then
 * rerun and reset talents and, when isFiexdBody is set, lock the opponent. A coroutine releases
 * the lock after the skill's fixed-body time and swaps the lock effects for an unlock effect. Fire
 * must run before any collision, because it sets the damage values those handlers use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BowmanBullet : Bullet
{
    /// <summary>
    /// Body damage per tier, aligned by index with speed.
    /// </summary>
    public int[] damage
    {
        get;
        private set;
    }

    public TrailRenderer tr;

    public bool isFiexdBody = false;      //判断是否是必杀被动能力
    
    public BowmanBullet()
    {
        Init();
    }

    protected override void Init()
    {
        bulletType = BulletType.Bullet;
    }

    protected override void SetBulletProperty(PlayerProperty pp)
    {
        // Parsing happens once per bullet: after playerProperty is set, later calls return at
        // once.
        if (playerProperty != null)
        {
            return;
        }
        playerProperty = pp;
        // Example: "10|15|20" gives speed {10,15,20}. Entries go through int.Parse, so each must
        // be an integer string.
        var speedArr = pp.BulletSpeed.Split(new[] { '|' });
        var bodydmg = pp.BulletBodyDmg.Split(new[] { '|' });
        speed = new float[speedArr.Length];
        damage = new int[bodydmg.Length];
        for (var i = 0; i < speed.Length; i++)
        {
            damage[i] = int.Parse(bodydmg[i]);
            speed[i] = int.Parse(speedArr[i]);
        }
        _gravity = pp.BulletGravity;
    }

    public override void Fire(ShootBehaviour shootBehaviour)           
    {
        base.Fire(shootBehaviour);
        isFiexdBody = false;
        BowmanCharacter _bowman = (BowmanCharacter)character;
        // The bowman's index is consumed and reset to 0. It is clamped to 2, so an index of 5 uses
        // the third table entry.
        int index = _bowman.index;
        _bowman.index = 0;
        index = Mathf.Min(index, 2);
        currentSpeed = speed[index];
        // Example: tier damage 30 plus addDamage 5 gives body 35. With BulletHeadDamage 1.5, head
        // is (int)52.5 = 52.
        bodyDamage = damage[index] + (int)shootBehaviour.extraAttributes.addDamage;
        headDamage = (int)(bodyDamage * playerProperty.BulletHeadDamage);
        currentSpeed = (speed[index] + shootBehaviour.extraAttributes.addBulletSpeed);
        // The skill receives the bullet after its stats are set and the fixed-body flag is
        // cleared.
        skill.GetBullet(this);
    }

    protected override void ClientUpdate()
    {
        // Direction is kept but rescaled to currentSpeed each step, while gravity grows by
        // _gravity times the step separately. The path curves downward, and the sprite's right
        // axis follows the combined velocity.
        moveSpeed = moveSpeed.normalized * currentSpeed;
        gravity.y -= _gravity * Time.fixedDeltaTime;
        transform.position += (moveSpeed + gravity) * Time.fixedDeltaTime;
        transform.right = (moveSpeed + gravity).normalized;
    }

    protected override void CollisionHead(Collision col)     //碰到头部
    {
        HitHead(isMoveShot);
        HitBodyOrHead(col);
        var opponentshootbehaviour = GetOpponentShootBehaviour();

        Bleeding();

        // The hit effect is shifted 0.4 units along negative z from the hit point.
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, 
            skin.HeadHit, 
            hitPoint - new Vector3(0, 0, 0.4f), 
            Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z));
        effect.Play(opponentshootbehaviour.headSpine);

        effect.GetThisBullet(this);
        opponentshootbehaviour.TakeDamage(headDamage * shootBehaviour.extraAttributes.mulDamage, true, true, true);

        // Talents rerun and reset after the damage, and only then is the lock applied.
        ExecuteTalentAgain();
        ResetTalent(usedTalent);
        FixedBody(opponentshootbehaviour);
    }

    protected override void CollisionBody(Collision col)     //碰到身体
    {
        HitBody(isMoveShot);
        HitBodyOrHead(col);
        var opponentshootbehaviour = GetOpponentShootBehaviour();
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, 
            skin.BodyHit, 
            hitPoint - new Vector3(0, 0, 0.4f), 
            Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y + 180, transform.eulerAngles.z));
        effect.Play(opponentshootbehaviour.bodySpine, 2);

        effect.GetThisBullet(this);
        opponentshootbehaviour.TakeDamage(bodyDamage * shootBehaviour.extraAttributes.mulDamage, false, false, true);

        ExecuteTalentAgain();
        ResetTalent(usedTalent);
        FixedBody(opponentshootbehaviour);
    }

    protected override void CollisionGround(Collision col)
    {
        base.CollisionGround(col);
        // After the base handling, the effect is moved one more unit along negative z.
        effect.transform.position -= new Vector3(0, 0, 1);
    }

    protected override void CollisionTower(Collision col)
    {
        base.CollisionTower(col);
        effect.transform.position -= new Vector3(0, 0, 1);
    }

    /// <summary>
    /// The cast assumes the skill is a BowmanFixedBodySkill whenever the flag is set; otherwise it
    /// throws.
    /// </summary>
    private void FixedBody(ShootBehaviour sb)
    {
        if (isFiexdBody)
        {
            BowmanFixedBodySkill _fb = (BowmanFixedBodySkill)skill;
            if(sb != null)
            {
                sb.ForbidChangerHero();
                sb.moveBehaviour.operation.move = 0;
                sb.moveBehaviour.NoMove();
                sb.moveBehaviour.shootBehaviourEnabled = false;

                // After fixedBodyTime seconds, RelieveFixedBody undoes the hero-change block, the
                // movement stop and the shooting disable.
                CoroutineManager.Instance.StartCoroutine(RelieveFixedBody(sb, _fb.fixedBodyTime));
            }
        }
    }

    IEnumerator RelieveFixedBody(ShootBehaviour sb, float time)
    {
        // The lock side follows isLeft. On the right side, the stop effect is turned 180 degrees
        // around y.
        Transform lockPos = sb.operation.isLeft ? UiController.Instance.LeftLockPos : UiController.Instance.RightLockPos;
        Quaternion angle = sb.operation.isLeft ? Quaternion.Euler(0f, 0f, 0f) : Quaternion.Euler(0f, 180f, 0f);
        Effect Lock1 = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "cowboy_lock", lockPos.position, Quaternion.identity);
        Lock1.PlayAndDontDestroy(lockPos);
        Lock1.transform.localScale = Vector3.one;
        Effect Lock2 = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, "Bowman_Stop", sb.skillPos.position + new Vector3(0, 0.2f, 0), angle);
        Lock2.PlayAndDontDestroy(sb.skillPos);
        yield return new WaitForSeconds(time);
        sb.RemoveForbidChangerHero();
        sb.moveBehaviour.StartMove();
        sb.moveBehaviour.shootBehaviourEnabled = true;

        // Both lock effects go back to the pool before the unlock effect plays at the same lock
        // position.
        GenericityPool<Effect>.SaveGameObject(Lock1);
        GenericityPool<Effect>.SaveGameObject(Lock2);
        Lock1 = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "cowboy_unlock", lockPos.position, Quaternion.identity);
        Lock1.Play(lockPos);
        Lock1.transform.localScale = Vector3.one;
        Lock1 = null;
        Lock2 = null;
    }

    private void OnDisable()
    {
        // The trail's stored points are cleared each time the object is disabled.
        tr.Clear();
    }
}
