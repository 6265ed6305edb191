/*
 * Drives the Qigong skill model, a separate animated copy of the hero that punches the opponent,
 * and tracks when its punch volume touches the enemy. QigongPunch.Init prepares the model once.
 * While the model is active, Punch applies damage or sends a network hit only if
 * QigongPunchCollider reports an overlapping enemy, and light hits also slow the opponent. End
 * hands control back to the owning QigongSkill, hides the model and restores the opponent's saved
 * speed through Reset.
 */
using UnityEngine;
using DG.Tweening;

public class QigongPunch : MonoBehaviour
{
    Transform skillPos;
    Transform[] attackPos;

    QigongSkill qigongSkill;
    QigongPunchCollider qigongPunchCollider;
    ShootBehaviour shootBehaviour;
    MoveBehaviour mb;

    Effect attackEffect;
    /// <summary>
    /// Resolved once and cached: a left-side owner targets the right player, and a right-side owner
    /// targets the left player.
    /// </summary>
    MoveBehaviour target { get {
            if (mb == null)
            {
                mb = (isleft ? GameController.Instance.rightPlayer : GameController.Instance.leftPlayer);
            }
            return mb; } }

    bool isleft;
    int[] damage;

    float decelerationRate;
    /// <summary>
    /// A moveSpeed of -1 marks that the target's original speed has not been saved yet.
    /// </summary>
    bool isFirstHit = true;
    float moveSpeed = -1;
    int bulletID;

    private void OnEnable()
    {
        // AddComponent runs OnEnable before Init has set the skill, so that first call must do
        // nothing.
        if (qigongSkill == null) return;

        SoundManager.instance.Play("Qigong_skillpunch");
        // The effect sits 0.25 above the skill point and faces 0 or 180 degrees on Y depending on
        // the sign of playerNormal.
        attackEffect = GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Qigong.ToString(), "Qigong_skill_"+"attack", skillPos.position+new Vector3(0,0.25f,0), Quaternion.Euler(0,(shootBehaviour.playerNormal>0?0:180),0));
              
        attackEffect.PlayAndDontDestroy(skillPos);
    }

    private void OnDisable()
    {
        if(attackEffect != null)
        {
            // The effect goes back to the pool whenever the model is hidden, so each activation
            // takes a new one.
            GenericityPool<Effect>.SaveGameObject(attackEffect);
            attackEffect = null;
        }
    }

    public void Init(QigongSkill skill, ShootBehaviour sb,bool isleft)
    {

        qigongSkill = skill;
        shootBehaviour = sb;
        this.isleft = isleft;

        // The model's Body, Head and Obs children lose their colliders. Find returns null and this
        // throws if any of them is missing.
        Destroy(transform.Find("Body").GetComponent<Collider>());
        Destroy(transform.Find("Head").GetComponent<Collider>());
        Destroy(transform.Find("Obs").GetComponent<Collider>());

        QigongModelSetting setting = GetComponent<QigongModelSetting>();
        skillPos =  transform.Find("Skill").transform;
        qigongPunchCollider = transform.Find("Punch").gameObject.AddComponent<QigongPunchCollider>();
        // The owner's side, the sign of its x position, lets the collider count only bodies on the
        // other side.
        qigongPunchCollider.Init(Mathf.Sign(sb.transform.position.x), qigongSkill.skillInfo);
        damage = new int[2];
        // Light damage comes from the first field and heavy damage from the third, so "10|15|30"
        // gives 10 and 30. Fewer than three fields throws.
        string[] damages = sb.playerProperty.BulletBodyDmg.Split('|');

        damage[0] = int.Parse(damages[0]);
        damage[1] = int.Parse(damages[2]);

        attackPos=new Transform[2];
        attackPos[0] = (setting.weapArray[1].transform);
        attackPos[1] = (setting.weapArray[3].transform);

        // A left owner turns the model 90 degrees one way. A right owner turns it the other way
        // and mirrors it on X.
        if (isleft)
        {
            transform.eulerAngles = transform.eulerAngles - new Vector3(0,90,0);
        }
        else
        {
            transform.eulerAngles = transform.eulerAngles + new Vector3(0, 90, 0);
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }

    private void Punch(string args)
    {
        // args is "index_suffix". Index "0" or "1" is a light punch: its hit effect spawns at
        // attackPos[index] and its sound is "Qigong_hit_" + suffix, so "1_2" uses attackPos[1] and
        // "Qigong_hit_2". Any other index is the heavy punch, which reads only the first part.
        string[] argss=args.Split('_');
   
        if (argss[0]=="0"|| argss[0] == "1")
        {
            if (qigongPunchCollider.isCollider)
            {
                // Online, only the left-side client reports the hit, with a rising bulletID.
                // Otherwise damage is applied locally as (light damage + addDamage) * param1, so
                // 10, 2 and 1.5 give 18. The effect and sound play in both cases.
                if (GameController.connected && shootBehaviour.operation.isLeft)
                {
                    Net_out.QigongSkillHit(bulletID++, HitBody.Body,target.shootBehaviour.operation.ServerLeft,shootBehaviour.operation.ServerLeft);
                }
                else
                {
                    //普通的重拳
                    target.shootBehaviour.TakeDamage((damage[0] + shootBehaviour.extraAttributes.addDamage) * qigongSkill.skillInfo.param1, false, isBullet: true);
                }

                //减速
                Deceleration();
                GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Qigong.ToString(), "Qigong_skill_" + "hit01", attackPos[int.Parse(argss[0])].position, Quaternion.identity).Play(null,1.5f);
                SoundManager.instance.Play("Qigong_hit" + "_" + argss[1]);
            }
        }
        else
        {
            if (qigongPunchCollider.isCollider)
            {
                // The heavy punch follows the same reporting rule, but uses heavy damage, passes
                // true as TakeDamage's second argument, applies no slowdown and spawns hit02 at
                // attackPos[1].
                if (GameController.connected && shootBehaviour.operation.isLeft)
                {
                    Net_out.QigongSkillHit(bulletID++, HitBody.Body,target.shootBehaviour.operation.ServerLeft,shootBehaviour.operation.ServerLeft);
                }
                else
                {
                    //超重拳
                    target.shootBehaviour.TakeDamage((damage[1] + shootBehaviour.extraAttributes.addDamage) * qigongSkill.skillInfo.param1, true, isBullet: true);
                }
                SoundManager.instance.Play("Qigong_skilloverhit");
                GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Qigong.ToString(), "Qigong_skill_" + "hit02", attackPos[1].position, Quaternion.identity).Play(null, 1.5f);
            }
        }
    }

    private void PlaySkillMoveSound()
    {
        SoundManager.instance.Play("Qigong_skillMove");
    }

    private void PlaySkillPunchSound()
    {
        SoundManager.instance.Play("Qigong_skilloverpunch");
    }

    private void InIdle()
    {

    }

    /// <summary>
    /// Clears the skill's trigger state before hiding the model. Reset then runs after
    /// deactivation, by which point OnDisable has already pooled the attack effect.
    /// </summary>
    private void End()
    {
        qigongSkill.End();

        gameObject.SetActive(false);
        Reset();
    }

    public void Reset()
    {
        // Restores the saved speed but keeps the target's current direction sign.
        if(moveSpeed!=-1)
        {
            target.moveSpeed = moveSpeed * Mathf.Sign(target.moveSpeed);
            moveSpeed = -1;
        }
        isFirstHit = true;
        decelerationRate = 0;
        qigongPunchCollider.Reset();
    }

    private void Deceleration()
    {
        // The speed magnitude is saved only on the first hit, so later slowdowns scale from the
        // original speed and not from an already reduced one.
        if(moveSpeed==-1)
        {
            moveSpeed = Mathf.Abs(target.moveSpeed);
        }

        // Online no slowdown is applied here; only the speed is saved.
        if(GameController.connected)
        {
            
        }
        else
        {
            // Offline example, with original speed 4, param3 0.2, param4 0.1 and param5 0.35:
            // successive hits give rates 0.2, 0.3 and 0.35 and speeds 3.2, 2.8 and 2.6. Every
            // later hit stays at the cap.
            if (isFirstHit)
            {
                decelerationRate += qigongSkill.skillInfo.param3;
                isFirstHit = false;
            }
            else
            {
                decelerationRate += qigongSkill.skillInfo.param4;
            }

            decelerationRate = Mathf.Min(decelerationRate, qigongSkill.skillInfo.param5);

            target.moveSpeed = moveSpeed * (1 - decelerationRate) * Mathf.Sign(target.moveSpeed);
        }

    }
}

public class QigongPunchCollider : MonoBehaviour
{
    bool iscollider;
    int enemyCount;
    float direction;

    public bool isCollider { get { return iscollider;  } }

    public void Init(float direction, SkillInfo skillinfo)
    {
        this.direction = direction;
   
    }
    /// <summary>
    /// QigongPunch.Reset calls this between casts, so an overlap left from one cast cannot count
    /// for the next punch.
    /// </summary>
    public void Reset()
    {
        iscollider = false;
        enemyCount = 0;
    }

    /// <summary>
    /// Counts enemy Body or Head triggers entering the punch volume. A collider is an enemy when
    /// its x sign differs from the owner's, so for an owner at x -3, bodies at positive x count.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("Body")||col.CompareTag("Head"))
        {
            if(Mathf.Sign(col.transform.position.x)!=direction)
            {
                enemyCount++;
                iscollider = true;
            }
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Body") || col.CompareTag("Head"))
        {
            // The flag clears only once no enemy Body or Head still overlaps.
            if (Mathf.Sign(col.transform.position.x) != direction)
            {
                enemyCount = Mathf.Max(0, enemyCount - 1);
                iscollider = enemyCount > 0;
            }
        }
    }
}
