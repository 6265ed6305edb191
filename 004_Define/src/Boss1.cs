/*
 * Drives a boss through a three-state loop on the base class's state machine. Idle drifts up and
 * down and, after StateChange seconds, picks Fire or Skill at even odds; both of those may only
 * return to Idle. Head and body colliders are retagged in each state to mark which part is vital,
 * and both stay disabled from wake-up until the approach phase ends. In Skill the boss calls in
 * other enemies and repeated fire volleys, and damage taken there builds up until a threshold ends
 * the skill animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Boss1:Boss
{
    private float idleEnterTime;
    private int range;

    private float fireEnterTime;
    private float fireMoveTime;

    private float skillEnterTime;

    /// <summary>
    /// Damage taken since the last Skill entry; it counts up to param1[0], and reaching that value
    /// requests the skill-off animation.
    /// </summary>
    private float accumulateDamage;

    private bool isCallArmy;
    private bool isSkillOn;

    private Collider head;
    private Collider body;

    private List<Transform> diePoints;
    protected override void OnAwake()
    {
        base.OnAwake();
        enemyDisplay = transform.Find("bossbody").gameObject.AddComponent<EnemyDisplay>();
        head = transform.Find("Head").GetComponent<Collider>();
        body = transform.Find("Body").GetComponent<Collider>();
        head.AddEnemyInCollider(this);
        body.AddEnemyInCollider(this);
        head.AddColliderSwitch(false);
        body.AddColliderSwitch(false);

        diePoints=new List<Transform>();
        // GetComponentsInChildren returns the DiePoints transform itself first, so that element is
        // removed to keep only the child markers.
        diePoints.AddRange(transform.Find("Bone003/DiePoints").GetComponentsInChildren<Transform>());
        diePoints.RemoveAt(0);
        Debug.Log(diePoints.Count);
    }

    protected override void OnStart()
    {
        base.OnStart();
        // Idle may switch to Fire or Skill, while Fire and Skill may only return to Idle;
        // ChangeState rejects any other move.
        EnemyState idle = new EnemyState(OnIdleEnter, OnIdleUpdate, null, EnemyStateManager.EnemyBehavior.Fire, EnemyStateManager.EnemyBehavior.Skill);
        AddState(EnemyStateManager.EnemyBehavior.Idle, idle);

        EnemyState fire = new EnemyState(OnFireEnter, OnFireUpdate, null, EnemyStateManager.EnemyBehavior.Idle);
        AddState(EnemyStateManager.EnemyBehavior.Fire, fire);

        EnemyState skill = new EnemyState(OnSkillEnter, OnSkillUpdate, OnSkillExit, EnemyStateManager.EnemyBehavior.Idle);
        AddState(EnemyStateManager.EnemyBehavior.Skill, skill);

        isCallArmy = false;

        audioNames.Add("boss1_die","boss1_die");
        audioNames.Add("boss1_fire", "boss1_fire");
        audioNames.Add("boss1_skillBegin", "boss1_skillBegin");
        audioNames.Add("boss1_skillOn", "boss1_skillOn");
        audioNames.Add("boss1_skillOff", "boss1_skillOff");
    }

    protected override void Move()
    {
        // Within 0.1 units the boss snaps onto the target and picks a new one, so it keeps moving
        // back and forth.
        if (Vector3.Distance(transform.position, target) <= 0.1f)
        {
            transform.position = target;
            RefreshMoveTarget();
        }

        // Speed grows with health lost, (1 - currnetHp/hp) * 0.7, with a floor of 0.1, so at full
        // health the boss moves at a tenth of moveSpeed.
        float ratio =Mathf.Max( (1 - currnetHp / hp) * 0.7f,0.1f);
        transform.position += (target - transform.position).normalized * moveSpeed * ratio * Time.deltaTime;
    }

    private void RefreshMoveTarget()
    {
        // range flips between 0 and 1, so each new y lies on the other side of the MoveAround
        // midpoint; for MoveAround {-2, 4} the midpoint is 1 and y alternates between the span
        // 1..4 and the span -2..1. Only y changes.
        range = range == 0 ? 1 : 0;
        target.y = UnityEngine.Random.Range((bossConfig.MoveAround[0] + bossConfig.MoveAround[1]) / 2f, bossConfig.MoveAround[range]);
        moveSpeed = UnityEngine.Random.Range(bossConfig.Speed[0], bossConfig.Speed[1]);
    }

    private void InIdle()
    {
        ChangeState(EnemyStateManager.EnemyBehavior.Idle);
    }

    private void OnIdleEnter()
    {
        idleEnterTime = Time.time;
        RefreshMoveTarget();

        head.tag = "Enemy";
        body.tag = "Enemy";
    }

    private void OnIdleUpdate()
    {
        Move();
        // The boss keeps moving but holds this state until StateChange seconds have passed since
        // it entered Idle.
        if (Time.time - idleEnterTime < bossConfig.StateChange)
        {
            return; ;
        }

        // Integer Random.Range excludes its upper bound, so this is a 50/50 choice.
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            ChangeState(EnemyStateManager.EnemyBehavior.Fire);
        }
        else
        {
            ChangeState(EnemyStateManager.EnemyBehavior.Skill);
        }
    }

    private void OnFireEnter()
    {
        animator.SetTrigger("Fire");
        fireEnterTime = Time.time;
        // The boss moves for a random time from the param3 range, then stands still for the rest
        // of the state.
        fireMoveTime= UnityEngine.Random.Range(bossConfig.param3[0], bossConfig.param3[1]);
        RefreshMoveTarget();

        head.tag = "Vital";
        body.tag = "Enemy";
    }

    private void OnFireUpdate()
    {
        // Unlike Move, no new target is chosen on arrival; the boss just stops.
        if (Time.time - fireEnterTime >= fireMoveTime ||
            Vector3.Distance(transform.position, target) <= 0.1f)
        {
            return;
        }

        Move();
    }


    private void Fire()
    {
        PlaySound("boss1_fire");
        EnemyBullet bullet = EnemyManager.Instance.GenEnemyBullet("Boss1_Bullet", firePoint.position, Quaternion.Euler(0, normal > 0 ? 180 : 0, 0));
        bullet.Fire(normal > 0 ? true : false, attackKind);
    }

    private void OnSkillEnter()
    {
        isSkillOn = false;
        animator.SetTrigger("SkillBegin");
        accumulateDamage = 0;
        // Starting the timer one cooldown in the past lets the first volley go out as soon as
        // skill_on plays.
        skillEnterTime = -bossConfig.SkillsCD;
        head.AddColliderSwitch(false);

        body.tag = "Vital";
        isCallArmy = false;

        PlaySound("boss1_skillBegin");
    }
    private void OnSkillUpdate()
    {
        // Nothing happens until the base layer reaches skill_on, so the SkillBegin animation
        // finishes first.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("skill_on"))
        {
            if (!isSkillOn)
            {
                isSkillOn = true;
                PlaySound("boss1_skillOn");
            }
            if (!isCallArmy)
            {
                isCallArmy = true;
                // A random float from the param2 range is cut to an int enemy type and handed to
                // EnemyManager with a refresh request.
                EnemyManager.Instance.SetEnemyType((int)UnityEngine.Random.Range(bossConfig.param2[0], bossConfig.param2[1]));
                EnemyManager.Instance. isRefresh = true;
            }

            if (Time.time - skillEnterTime >= bossConfig.SkillsCD)
            {
                // Adding the cooldown to Time.time means the next check passes only after two
                // cooldowns; with SkillsCD 3, volleys come 6 seconds apart.
                skillEnterTime = Time.time + bossConfig.SkillsCD;

                // Each volley adds three call-fire enemies at random heights from -1 up to 7.
                EnemyManager.Instance.GenerateCallFire(false, Random.Range(-1f, 7f), "#Light1Triangle");
                EnemyManager.Instance.GenerateCallFire(false, Random.Range(-1f, 7f), "#Light1Triangle");
                EnemyManager.Instance.GenerateCallFire(false, Random.Range(-1f, 7f), "#Light1Triangle");
            }
        }
    }

    private void OnSkillExit()
    {
        isCallArmy = false;
        head.AddColliderSwitch(true);
    
    }

    protected override void OnDieEnter()
    {
        base.OnDieEnter();
        PlaySound("boss1_die");
     StartCoroutine(   DieEffectShow());
    }

    /// <summary>
    /// Spawns one explosion at each die point, moved to z = 1, with 0.3 seconds between them.
    /// </summary>
    private IEnumerator DieEffectShow()
    {
        for (int i = 0; i < diePoints.Count; i++)
        {
            Vector3 vec = diePoints[i].position;
            vec.z = 1;
            GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Bomb_Cricle_Monster",
                  vec, Quaternion.identity).
                Play(null, 0.5f);
            yield return new WaitForSeconds(0.3f);
        }
    }
    protected override void OnApproachExit()
    {
        head.AddColliderSwitch(true);
        body.AddColliderSwitch(true);
    }

    protected override bool OnTakeDamage(float damage)
    {
        if (base.OnTakeDamage(damage))
        {
             
            // Damage counts only in Skill and below param1[0]; once the sum reaches the threshold
            // this guard stops the counting, so SkillOff fires at most once for each Skill entry.
            if (currentState == EnemyStateManager.EnemyBehavior.Skill && accumulateDamage < bossConfig.param1[0])
            {
                accumulateDamage += damage;
                if (accumulateDamage >= bossConfig.param1[0])
                {
                    if (!animator.GetCurrentAnimatorStateInfo(0).IsName("skill_off"))
                    {
                        PlaySound("boss1_skillOff");
                        animator.SetTrigger("SkillOff");
                    }
                    
                }
            }
        }
       return currnetHp > 0;
    }

    public override void NotTakeDamage()
    {
        SoundManager.instance.Play("boss1_hit_miss");
    }

    /// <summary>
    /// Clears the boss entry on EnemyManager, unloads every clip this boss registered, then
    /// destroys the GameObject.
    /// </summary>
    private void Destroy()
    {
        EnemyManager.Instance.isHasBoss = false;
        EnemyManager.Instance.Boss = null;

        foreach (var item in audioNames.Values)
        {
            SoundManager.instance.RemoveAudioClip(item);
        }
        audioNames.Clear();
        Destroy(gameObject);
    }

    private void PlaySound(string clip)
    {
        // Stopping first cuts off the previous clip so sounds from this source don't overlap.
        audioSource.Stop();
        AudioClip aduioClip= SoundManager.instance.GetAudioClip(audioNames[clip]);
        if (aduioClip!=null)
        {
            audioSource.PlayOneShot(aduioClip);
        }
    }
}
