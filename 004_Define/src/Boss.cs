/*
 * Base boss enemy driven by a state machine. Init loads BossConfig and AttackKind by name. Start
 * builds the state manager, lets OnStart register the Approach and Die states and set hp from the
 * config, then enters Approach and shows the right-hand HP bar. Each unpaused frame runs the
 * current state and then OnUpdate. Damage entry points go through OnTakeDamage, which updates the
 * bar and switches to Die at zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class Boss : EnemyBase
{
    EnemyStateManager enemyStateManager;
    protected AudioSource audioSource;
    protected BossConfig bossConfig;
    protected AttackKind attackKind;

    protected Animator animator;
    protected Transform firePoint;

    protected Dictionary<string, string> audioNames;

    protected float moveSpeed;
    protected Vector3 target;
    protected float normal;

    /// <summary>
    /// Behaviour of the state the manager is currently running.
    /// </summary>
    protected EnemyStateManager.EnemyBehavior currentState
    {
        get
        {
            return enemyStateManager.currentState.currentBehavior;
        }
    }

    public override float hp { get; set; }

    public override float currnetHp { get; set; }

    private void Awake()
    {
        OnAwake();
    }

    private void Start()
    {
        audioNames = new Dictionary<string, string>();

        enemyStateManager = new EnemyStateManager();
        OnStart();
        SetDefaultState(EnemyStateManager.EnemyBehavior.Approach);
        // OnStateEnter is called directly so that OnApproachEnter sets target before the first
        // Update moves toward it.
        enemyStateManager.currentState.OnStateEnter();

        UiController.Instance.RightHp.gameObject.SetActive(true);
        UiController.Instance.RightHp.SetHpRatio((int)currnetHp, (int)hp);
    }

    private void OnEnable()
    {
        // Side the boss is on: -1 when x is negative, otherwise 1, since Mathf.Sign returns 1 for
        // 0.
        normal = Mathf.Sign(transform.position.x);
    }

    private void Update()
    {
        if (EnemyManager.Instance.isPause)
        {
            return;
        }

        enemyStateManager.ExecuteCurrentState();
        OnUpdate();
    }

    /// <summary>
    /// Must run before Start, because OnStart reads bossConfig.Health.
    /// </summary>
    public void Init(string bossName)
    {
        bossConfig = (BossConfig)LoadDefineFile<BossConfig>.DataDict[bossName];
        attackKind = (AttackKind)LoadDefineFile<AttackKind>.DataDict[bossConfig.AttackKind];
    }

    protected virtual void OnAwake()
    {
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.loop = false;
        audioSource.playOnAwake = false;
    }

    protected virtual void OnStart()
    {
        enemyStateManager = new EnemyStateManager();
        animator = GetComponent<Animator>();
        firePoint = transform.Find("FirePoint");

        #region 加载状态
        //死亡状态
        EnemyState dieState = new EnemyState(OnDieEnter, OnDieUpdate, OnDieExit);

        //出现状态
        EnemyState approachState = new EnemyState(OnApproachEnter, OnApproachUpdate, OnApproachExit, EnemyStateManager.EnemyBehavior.Idle);

        AddState(EnemyStateManager.EnemyBehavior.Approach, approachState);
        AddState(EnemyStateManager.EnemyBehavior.Die, dieState);
        #endregion

        hp = bossConfig.Health;
        currnetHp = hp;
    }

    protected virtual void OnUpdate()
    {

    }

    /// <summary>
    /// Steps moveSpeed units per second along the direction to target, whatever the remaining
    /// distance.
    /// </summary>
    protected virtual void Move()
    {
        transform.position += (target - transform.position).normalized * moveSpeed * Time.deltaTime;
    }

    #region BossManage
    protected void AddState(EnemyStateManager.EnemyBehavior eb, EnemyState es)
    {
        enemyStateManager.AddEnemyState(eb, es);
    }

    protected void SetDefaultState(EnemyStateManager.EnemyBehavior eb)
    {
        enemyStateManager.SetDefaultState(eb);
    }

    protected void ChangeState(EnemyStateManager.EnemyBehavior eb)
    {
        enemyStateManager.ChangeState(eb);
    }
    #endregion

    /// <summary>
    /// Returns whether the boss is still alive. Once currnetHp is at or below zero, later hits
    /// return false at once, so Die is entered only once. For example, 30 hp taking 50 damage goes
    /// to -20, switches to Die and returns false.
    /// </summary>
    protected virtual bool OnTakeDamage(float damage)
    {
        if (currnetHp <= 0)
            return false;

        currnetHp -= damage;

        UiController.Instance.RightHp.ReduceHaemal(currnetHp, hp);

        if (currnetHp <= 0)
        {
            ChangeState(EnemyStateManager.EnemyBehavior.Die);
        }
        return currnetHp > 0 ? true : false;
    }

    /// <summary>
    /// Debuff damage, NotTakeDamage and AddHp have empty bodies, so they leave the boss's hp
    /// unchanged.
    /// </summary>
    public override void TakeDamageFromDeBuff(float damage, int numberoftimes)
    {

    }

    public override void TakeDamage(float damage)
    {
        OnTakeDamage(damage);
    }

    /// <summary>
    /// The hit, head and ignore flags are not used; the full damage always goes to OnTakeDamage.
    /// </summary>
    public override void TakeDamage(float damage, bool ishit, bool ishead, bool ignore)
    {
        OnTakeDamage(damage);
    }

    public override void NotTakeDamage()
    {

    }

    public override void AddHp(float hp)
    {

    }

    #region
    protected virtual void OnDieEnter()
    {
        // Records one kill with EnemyManager and fires the Die animation trigger.
        EnemyManager.Instance.AddStrikeRecord(1);
        animator.SetTrigger("Die");
    }

    protected virtual void OnDieUpdate()
    {

    }

    protected virtual void OnDieExit()
    {

    }
    #endregion

    #region 
    protected virtual void OnApproachEnter()
    {
        // Approach destination is a fixed x of -10.4, keeping the current y and z.
        target = new Vector3(-10.4f, transform.position.y, transform.position.z);
    }

    protected virtual void OnApproachUpdate()
    {
        // Lerp covers a fraction ApearSpeed * deltaTime of the remaining gap each frame, so the
        // boss slows as it nears. With ApearSpeed 2 at 50 fps, it closes 4% of the gap per frame.
        Vector3 pos = Vector3.Lerp(transform.position, target, bossConfig.ApearSpeed * Time.deltaTime);
        transform.position = pos;

        // Easing never quite arrives, so within 0.1 units the position snaps to target and the
        // state changes to Idle.
        if (Vector3.Distance(transform.position, target) <= 0.1f)
        {
            transform.position = target;
            ChangeState(EnemyStateManager.EnemyBehavior.Idle);
        }
    }

    protected virtual void OnApproachExit()
    {

    }
    #endregion
}
