/*
 * Drives one tutorial shooter. OnStart creates the hero object by reflection from "Novice" + hero
 * + "Hero", loads its stats from the hero JSON table, places the model, builds the state machine
 * and calls ReStart, then sets up the magazine UI and move sound. Each unpaused frame, Update lets
 * the state manager run the current state, and states call back into the Move, Slide, Aim, Fire,
 * Reload, Hit and Die sections here. Movement is vertical between y -10.5 and -4.6, bounces at
 * either edge, spends energy points capped at 10, and becomes a decaying slide when input or
 * energy stops.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class NoviceShootBase : MonoBehaviour, Health
{
    #region Attribute
    /// <summary>
    /// isMove is true while the move input is held; isMoveing is true while energy actually moves
    /// the body.
    /// </summary>
    public bool isMove;
    protected bool isMoveing;


    protected float moveSpeed;

    /// <summary>
    /// The tracked y of the moving parent; Move and Slide add to it and write it back to the
    /// position.
    /// </summary>
    protected float height;
    /// <summary>
    /// Remaining slide speed in units per second, decayed by Slide, with zero meaning no slide;
    /// inertiaDirection is +1 or -1.
    /// </summary>
    protected float inertia;
    protected float inertiaDirection;
    protected Transform moveTransform;
    private AimAction aimAction;
    private float lastAimValue;
    public Transform aimParent;
    public Transform firePoint;
    public float aimSpeed;
    [HideInInspector]
    public GameObject aimLine;
    /// <summary>
    /// Degrees of barrel turn per aim point away from 50, taken from UpAngle/50 and DownAngle/50.
    /// </summary>
    protected float fireUpAngleOffect;
    protected float fireDownAngleOffect;

    protected Collider[] colliders;
    public Animator animator { get; protected set; }
    public NoviceShootManager currentNoviceShootManager { get; protected set; }
    public NoviceShootManager shootManager { get; protected set; }
    public Transform hpPos;
    [HideInInspector]
    public Transform skillPos;
    [HideInInspector]
    public Transform headSpine;

    /// <summary>
    /// +1 for the left player and -1 for the right; it mirrors fire angles and bullet rotation.
    /// </summary>
    [HideInInspector]
    public float playerNormal;
    protected float initConsumeInterval;
    protected float consumeInterval;
    protected float consumeTimer;
    protected float recoveryInterval;
    protected float recoveryTimer;
    /// <summary>
    /// Count of DisableMove calls not yet matched by EnableMove; movement can start from a busy
    /// state only while it is zero.
    /// </summary>
    public int isCanMove { get; protected set; }
    /// <summary>
    /// 50 is level; lower values aim up and higher values aim down, per GetFireAngle.
    /// </summary>
    public float aimValue { get; protected set; }
    public int currentEnergy { get; protected set; }

    /// <summary>
    /// -1 marks an unlimited magazine; the bullet UI exists only when the capacity is positive.
    /// </summary>
    public int bulletCapacity { get; private set; }
    public int currentBullet { get; private set; }
    /// <summary>
    /// 0 while reloading, 1 once the magazine is refilled, and 2 after the reload ends.
    /// </summary>
    public int isReloadFinish { get; private set; }
    public bool isHit { get; private set; }

    protected NoviceBulletUI noviceBulletUI;

    protected PlayerProperty playerProperty;

    protected NoviceHpAndEnergy hpAndEnergy;

    protected AudioSource moveAudio;
    #endregion

    #region Init

    public NoviceHeroBase noviceHero { get; protected set; }
    public virtual void OnStart(string hero, bool isLeft)
    {
        animator = GetComponent<Animator>();
        aimLine = GetComponentInChildren<AimLine>().gameObject;
        moveTransform = transform.parent;
        playerNormal = isLeft ? 1 : -1;

        // Looks up a class named "Novice" + hero + "Hero" in this assembly; a missing type yields
        // null.
        noviceHero = (NoviceHeroBase)this.GetType().Assembly.CreateInstance("Novice" + hero + "Hero");
        height = moveTransform.position.y;
        hpPos = transform.Find("Hp").transform;
        skillPos = transform.Find("Skill").transform;
        colliders = GetComponentsInChildren<BoxCollider>();
        if (aimAction == AimAction.NoAction)
        {
            aimParent = GetComponentInChildren<AimParent>().transform;
            aimLine.transform.parent.parent.localScale = Vector3.one;
        }
        else
        {
            aimLine.transform.parent.localScale = Vector3.one;
        }
        Vector3 vec = aimLine.transform.localScale;
        vec.x = 2;
        aimLine.transform.localScale = vec;

        aimLine.transform.localPosition = new Vector3(0, -2.7f, 0);
        headSpine = GetComponentInChildren<HeadSpine>().transform;

        firePoint = GetComponentInChildren<FirePoint>().transform;
        firePoint.transform.localPosition = noviceHero.firePoint;

        aimLine.SetActive(false);

        playerProperty = new PlayerProperty();
        // Fills playerProperty from the hero table row whose RoleName equals the hero name; the
        // move speed, aim range and angle scales below come from it.
        Singleton<JsonDateManager>.Instance.GetInfo<PlayerProperty>(ref playerProperty, Singleton<JsonDateManager>.Instance.HeroInfo, "RoleName", noviceHero.hero);
        // Example: an UpAngle of 40 gives 0.8° per aim point, so aim 0 tilts the barrel 40°.
        fireUpAngleOffect = playerProperty.UpAngle / 50;
        fireDownAngleOffect = playerProperty.DownAngle / 50;
        moveSpeed = playerProperty.MoveSpeed;
        // BulletSpeed is stored as text; float.Parse throws if it is not a number.
        noviceHero.bulletSpeed = float.Parse(playerProperty.BulletSpeed);

        transform.localPosition = new Vector3(0, 8.8f, 0f);
        transform.localEulerAngles = new Vector3(0, -90, 0);
        transform.localScale = Vector3.one;

        // InitNoviceState must run before ReStart, because ReStart registers handlers that change
        // states.
        InitNoviceState();
        ReStart();

        // Magazine setup runs after ReStart. The bullet UI is instantiated without a parent and
        // anchored to the Hp child, which is why OnDestroy, Close and OnDieEnter handle it
        // explicitly.
        bulletCapacity = noviceHero.bulletCapacity;
        currentBullet = noviceHero.bulletCapacity;
        if (bulletCapacity > 0)
        {
            GameObject go = Instantiate(AssetBundleManager.Instance.LoadAsset("UI", "Novice", "NoviceBullet")) as GameObject;
            noviceBulletUI = go.GetComponent<NoviceBulletUI>();
            noviceBulletUI.Init(currentBullet, true, transform.Find("Hp").transform);
        }
        isReloadFinish = 1;
        recoveryInterval = 1;
        isHit = false;
        isMoveing = false;

        moveAudio = transform.root.gameObject.GetComponent<AudioSource>();
        moveAudio.clip = (AudioClip)AssetBundleManager.Instance.LoadAsset("Sounds", "BattleGround", "towerMove_rock01");
        // With effects off, the move sound plays at volume 0 rather than being skipped.
        moveAudio.volume = SoundManager.soundConfig.isOpenMusicEffect ? SoundManager.soundConfig.musicEffectVolume : 0;
    }

    public virtual void ReStart()
    {
        // Runs on every restart: energy returns to full (10) and the consume timer resets.
        initConsumeInterval = 1;
        consumeInterval = initConsumeInterval;
        consumeTimer = 0;
        currentEnergy = 10;
    }
    private void OnDestroy()
    {
        // The bullet UI is not a child of this object, so it is destroyed along with it here.
        if (noviceBulletUI)
        {
            Destroy(noviceBulletUI.gameObject);
        }
    }
    public void Close()
    {
        gameObject.SetActive(false);
        if (noviceBulletUI)
        {
            noviceBulletUI.gameObject.SetActive(false);
        }
    }
    protected virtual void InitNoviceState()
    {
        shootManager = new NoviceShootManager();
    }
    #endregion

    #region Function
    /// <summary>
    /// ChangeCurrentState goes through the current manager, and the ShootManager variants through
    /// the base manager. The Compulsion variants call the manager's forced change. Each returns
    /// whether the manager accepted.
    /// </summary>
    public bool ChangeCurrentState(NoviceState state)
    {
        return currentNoviceShootManager.ChangeNoviceState(state, this);
    }
    public bool ChangeShootManagerState(NoviceState state)
    {
        return shootManager.ChangeNoviceState(state, this);
    }
    public bool CompulsionChangeNoviceState(NoviceState state)
    {
        return currentNoviceShootManager.CompulsionChangeNoviceState(state, this);
    }
    public bool CompulsionChangeShootManagerNoviceState(NoviceState state)
    {
        return shootManager.CompulsionChangeNoviceState(state, this);
    }
    public void ChangeNoviceShootManager(NoviceShootManager manager)
    {
        currentNoviceShootManager = manager;
    }
    private void Update()
    {
        // While the controller is paused no state runs, so all per-frame character logic stops.
        if (!NoviceController.Instance.isPause)
        {
            shootManager.ExecuteState(this);
        }
    }
    #endregion

    #region Move

    public void Move()
    {
        if (!isMove)
        {
            return;
        }

        // With energy left, any slide is cancelled and the body moves; at zero energy an ongoing
        // move turns into a slide at the current speed.
        if (currentEnergy > 0)
        {
            if (inertia != 0)
            {
                inertia = 0;
            }
            if (!isMoveing)
            {
                isMoveing = true;
            }
            // The edge checks run before the step, so the body can pass an edge by one frame's
            // movement; it is then snapped just inside (-4.7 or -10.4) and its direction reversed.
            if (moveTransform.position.y > -4.6f)
            {
                ChangeDirection(-4.7f);
            }
            if (moveTransform.position.y < -10.5f)
            {
                ChangeDirection(-10.4f);
            }
            // Example: moveSpeed 3 at 60 fps adds 0.05 per frame; after a bounce moveSpeed is -3
            // and height falls.
            height += moveSpeed * Time.deltaTime;
            // Per-frame energy spending is left to the subclass hook.
            ConsumeEnergy();
            moveTransform.position = new Vector3(moveTransform.position.x, height, moveTransform.position.z);
        }
        else
        {
            if (inertia == 0 && isMoveing)
            {
                isMoveing = false;
                inertia = Mathf.Abs(moveSpeed);
                inertiaDirection = Mathf.Sign(moveSpeed);
            }
        }
    }
    public void Slide()
    {
        // Slide snaps to the exact edges -4.6 and -10.5, unlike Move.
        if (inertia <= 0) return;
        if (moveTransform.position.y > -4.6f)
        {
            ChangeDirection(-4.6f);
        }
        if (moveTransform.position.y < -10.5f)
        {
            ChangeDirection(-10.5f);
        }
        height += inertia * inertiaDirection * Time.deltaTime;
        // Inertia decays by 4 per second, so a slide from speed 2 lasts 0.5 s and covers about 0.5
        // units.
        inertia -= 4 * Time.deltaTime;
        if (inertia <= 0)
        {
            inertia = 0;
            // When the slide stops, an unfinished reload or an empty limited magazine goes to
            // Reload; otherwise the character goes to Idle unless the move input is held again.
            // The body is not moved on this final frame.
            if (isReloadFinish < 1 || (currentBullet <= 0 && bulletCapacity != -1))
            {
                ChangeCurrentState(NoviceState.Reload);
            }
            else if (!isMove)
            {
                ChangeCurrentState(NoviceState.Idle);
            }
            moveAudio.Stop();
        }
        else
        {
            moveTransform.position = new Vector3(moveTransform.position.x, height, moveTransform.position.z);
        }
    }
    private void ChangeDirection(float heigh)
    {
        Vector3 vec = moveTransform.position;
        vec.y = heigh;
        moveTransform.position = vec;
        // Reverses both the move speed and the slide direction so either motion continues the
        // other way; height is snapped too, so the next step starts from the edge.
        inertiaDirection = -inertiaDirection;
        moveSpeed = -moveSpeed;
        height = heigh;
        // The move button's sprite follows bounces only for a character whose x is positive.
        if (transform.position.x > 0)
        {
            NoviceController.Instance.moveButton.ChangeMoveSprite(moveSpeed);
        }
    }
    public void OnMoveEnter()
    {
        // Only entry while not already held resets the timers and starts the sound; re-entry just
        // makes sure the Idle animation plays.
        if (!isMove)
        {
            moveAudio.Play();
            inertia = 0;
            isMove = true;
            consumeTimer = 0;
            recoveryTimer = 0;
            consumeInterval = initConsumeInterval;
            NoviceController.Instance.moveButton.ChangeMoveSprite(moveSpeed);
        }
        if (!animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
        {
            animator.SetTrigger("Idle");
        }
    }
    public void OnMoveEnterClick()
    {
        // In a busy state such as Aim, with movement not disabled, movement starts without leaving
        // that state. From Move or Idle, or while disabled, the code asks for the Move state
        // instead.
        if (currentNoviceShootManager.currentNoviceState.state != NoviceState.Move && currentNoviceShootManager.currentNoviceState.state != NoviceState.Idle && isCanMove == 0)
        {
            moveAudio.Play();
            inertia = 0;
            isMove = true;
            consumeTimer = 0;
            recoveryTimer = 0;
            consumeInterval = initConsumeInterval;
            NoviceController.Instance.moveButton.ChangeMoveSprite(moveSpeed);
        }
        else
        {
            ChangeCurrentState(NoviceState.Move);
        }
    }
    public void OnMoveExitClick()
    {
        if (isMove)
        {
            // Releasing during real movement turns it into a slide and calls the small-energy
            // hook; if energy had already run out, Move started the slide and isMoveing is already
            // false.
            if (isMoveing)
            {
                ConsumeLittleEnergy();
                inertia = Mathf.Abs(moveSpeed);
                inertiaDirection = Mathf.Sign(moveSpeed);
                isMoveing = false;
            }
            isMove = false;
        }
    }
    public void DisableMove()
    {
        // Each call must be matched by EnableMove; it stops all motion and asks for Idle.
        isCanMove++;
        inertia = 0;
        isMoveing = false;
        isMove = false;
        ChangeCurrentState(NoviceState.Idle);
    }
    public void EnableMove()
    {
        isCanMove--;
        // Extra EnableMove calls cannot push the counter below zero.
        if (isCanMove < 0)
        {
            isCanMove = 0;
        }
    }
    public virtual void ConsumeEnergy(int consume)
    {
        // Clamped at 0 before the bar refreshes; for example, 2 energy minus 5 becomes 0.
        currentEnergy -= consume;
        if (currentEnergy < 0)
        {
            currentEnergy = 0;
        }
        hpAndEnergy.SetEnergy(currentEnergy);
    }
    public void AddEnergy(int consume)
    {
        currentEnergy += consume;
        if (currentEnergy >= 10)
        {
            currentEnergy = 10;
        }
        hpAndEnergy.SetEnergy(currentEnergy);
    }
    protected virtual void ConsumeEnergy()
    {

    }
    protected virtual void ConsumeLittleEnergy()
    {

    }
    public void RecoveryEnergy()
    {
        // Regains one point per recoveryInterval (1 s from OnStart), only after the controller's
        // isStartConsume is set and while neither moving nor sliding; for example, 7 energy idle
        // for 3 s becomes 10.
        if (!NoviceController.Instance.isStartConsume || currentEnergy >= 10 || isMoveing || inertia > 0)
        {
            return;
        }
        recoveryTimer += Time.deltaTime;
        if (recoveryTimer >= recoveryInterval)
        {
            recoveryTimer = 0;
            currentEnergy++;
            hpAndEnergy.SetEnergy(currentEnergy);
        }
    }
    #endregion

    #region Aim
    public void AimEnter()
    {
        // Aiming always starts level at 50, and lastAimValue matches it, so Aim does nothing until
        // the value changes.
        aimValue = 50;
        lastAimValue = aimValue;
        animator.SetFloat("Aim", aimValue);
        if (!animator.GetBool("Collimation"))
        {
            animator.SetBool("Collimation", true);
        }
        if (!aimLine.activeSelf)
        {
            aimLine.SetActive(true);
        }
    }
    public void Aim()
    {
        // Aim acts only when SetAimValue changed the value; the value is clamped to the hero's
        // MinAimValue..MaxAimValue before the animator and barrel rotation use it.
        if (aimValue != lastAimValue)
        {
            aimValue = Mathf.Clamp(aimValue, playerProperty.MinAimValue, playerProperty.MaxAimValue);
            lastAimValue = aimValue;
            animator.SetFloat("Aim", aimValue);
            if (aimAction == AimAction.NoAction)
            {
                aimParent.eulerAngles = GetFireAngle(aimValue);
            }
        }
    }
    public void SetAimValue(float aimValue)
    {
        // Not clamped here; Aim clamps it on its next run.
        this.aimValue = aimValue;
        animator.SetFloat("Aim", aimValue);
    }
    public virtual void SetAimValue(float normal, float speed)
    {
        speed *= 30000;
        speed = 20;
        aimValue += speed * -normal * Time.deltaTime;
    }

    #endregion

    #region Idle
    private void InIdle()
    {
        // Asks for Idle unless the base manager is already Idle or the move input is held.
        if (shootManager.currentNoviceState.state != NoviceState.Idle && !isMove)
        {
            ChangeCurrentState(NoviceState.Idle);
        }
    }
    public void OnIdleEnter()
    {
        if (!animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
        {
            animator.SetTrigger("Idle");
        }
    }
    #endregion

    #region Fire
    public void Fire()
    {
        // Re-arms ShootBullet for one shot and leaves aiming: the Shot parameter takes the final
        // aim value and the aim line is hidden.
        isFire = false;
        animator.SetFloat("Shot", aimValue);
        animator.SetFloat("FireSpeed", 1);
        animator.SetBool("Collimation", false);
        aimLine.gameObject.SetActive(false);
    }
    bool isFire;
    private void ShootBullet()
    {
        // isFire allows one bullet per Fire call, even if this method runs more than once.
        if (isFire)
        {
            return;
        }
        isFire = true;
        // The muzzle effect and the bullet both come from the pool at the fire point, rotated by
        // GetBulletEuler; the effect gets a CommonEffect if it has no Effect component.
        GameObject go = Pool.GetGameObject("BattleGround", noviceHero.hero, noviceHero.fireEffect, firePoint.position, GetBulletEuler(firePoint.eulerAngles));
        Effect effect = go.GetComponent<Effect>();
        if (effect == null)
        {
            effect = go.AddComponent<CommonEffect>();
        }
        effect.Play(null, 2);
        go = Pool.GetGameObject("BattleGround", noviceHero.hero, noviceHero.bullet, firePoint.position, GetBulletEuler(firePoint.eulerAngles));
        Bullet bullet = go.GetComponent<Bullet>();
        NoviceBullet noviceBullet = null;
        // A pooled object carrying the battle Bullet component has it swapped for NoviceBullet; an
        // already converted one is reused as is.
        if (bullet)
        {
            Destroy(bullet);
            noviceBullet = go.AddComponent<NoviceBullet>();
        }
        else
        {
            noviceBullet = go.GetComponent<NoviceBullet>();
        }
        noviceBullet.Fire(noviceHero);
        // For an unlimited magazine (-1) the count keeps falling below zero; every reload check
        // here also tests bulletCapacity.
        currentBullet--;
        // noviceBulletUI exists only with positive capacity, so an unlimited magazine has no UI to
        // update.
        if (noviceBulletUI)
        {
            noviceBulletUI.ReduceBullet(currentBullet);
        }
        SoundManager.instance.Play("Revolver_fire");
    }

    private void HardStraight()
    {
    }
    private void FireEnd()
    {
        // After a shot, an empty limited magazine reloads first; otherwise movement resumes if
        // held, else the character goes to Idle.
        if (currentBullet <= 0 && bulletCapacity != -1)
        {
            ChangeCurrentState(NoviceState.Reload);
        }
        else if (isMove)
        {
            ChangeCurrentState(NoviceState.Move);
        }
        else
        {
            ChangeCurrentState(NoviceState.Idle);
        }
    }


    public Vector3 GetFireAngle(float aimValue)
    {
        // Example for the left player with UpAngle 40 (0.8 per point): aim 0 gives z = -50 × 0.8 =
        // -40, and aim 100 with DownAngle 30 gives +30. Aim 50 gives no turn. The right player
        // gets opposite signs.
        if (aimValue < 50)
            return new Vector3(0, 0, (aimValue - 50) * fireUpAngleOffect * playerNormal);
        else if (aimValue > 50)
            return new Vector3(0, 0, (aimValue - 50) * fireDownAngleOffect * playerNormal);
        return Vector3.zero;
    }
    private Quaternion GetBulletEuler(Vector3 vec)
    {
        // For the left player the bullet is turned 180° around y and its z angle negated; the
        // right player uses z as is.
        if (playerNormal > 0)
        {
            return Quaternion.Euler(0, 180, -vec.z);
        }
        else
        {
            return Quaternion.Euler(0, 0, vec.z);
        }
    }
    #endregion

    #region ReLoad
    public void ReLoadEnter()
    {
        // isReloadFinish moves from 0 to 1 when ReloadFinish refills the magazine, then to 2 when
        // ReloadEnd returns to Idle.
        isReloadFinish = 0;
        animator.SetTrigger("Reload");
        aimLine.SetActive(false);
    }
    public void ReLoadExit()
    {
    }
    private void ReloadStart()
    {
    }
    private void ReloadEnd()
    {
        isReloadFinish = 2;
        ChangeCurrentState(NoviceState.Idle);
    }
    private void ReloadFinish()
    {
        isReloadFinish = 1;
        currentBullet = bulletCapacity;
        noviceBulletUI.AddBullet(currentBullet);
    }
    private void ReloadSound()
    {
        SoundManager.instance.Play("Revolver_reload");
    }
    #endregion

    #region Hit
    public void Hit()
    {
        // Uses the forced change on the current manager.
        CompulsionChangeNoviceState(NoviceState.Hit);
    }
    public void HitStart()
    {
        isHit = true;
        animator.SetFloat("HitSpeed", 1);
        animator.SetTrigger("Hit");
        // A hit cancels aiming: the line is hidden and Collimation is cleared.
        aimLine.SetActive(false);
        animator.SetBool("Collimation", false);
    }
    public void HitExit()
    {
        // Clears any pending Fire trigger so it cannot play after the hit.
        animator.ResetTrigger("Fire");
    }
    private void HitEnter()
    {
    }
    private void HitEnd()
    {
        isHit = false;
        // Only a positive capacity counts here, so an unlimited magazine never reloads after a
        // hit.
        if (bulletCapacity > 0 && currentBullet == 0)
        {
            ChangeCurrentState(NoviceState.Reload);
        }
        else
        {
            ChangeCurrentState(NoviceState.Idle);
        }
    }
    #endregion

    #region Die
    protected virtual void Die()
    {
        // Death uses the forced change on the base manager.
        CompulsionChangeShootManagerNoviceState(NoviceState.Die);
    }
    public void OnDieEnter()
    {
        // Colliders cached by OnStart are re-enabled; if none were cached, they are gathered from
        // the parent but left as they are.
        if (colliders == null)
        {
            colliders = transform.parent.GetComponentsInChildren<Collider>();
        }
        else
        {
            foreach (Collider item in colliders)
            {
                item.enabled = true;
            }
        }
        animator.SetBool("Die", true);
        aimLine.SetActive(false);
        if (noviceBulletUI)
        {
            // The bullet UI is destroyed on death because it lives outside this object.
            Destroy(noviceBulletUI.gameObject);
        }
        moveAudio.Stop();
        SoundManager.instance.Play("Revolver_die");
    }
    #endregion

    #region Damage

    /// <summary>
    /// hp is the maximum used for the bar ratio; currnetHp is the current value.
    /// </summary>
    public float hp { get; set; }
    public float currnetHp { get; set; }

    public virtual void TakeDamage(float damage, bool ishit, bool ishead, bool ignore)
    {
    }
    public virtual void TakeDamageFromDeBuff(float damage, int numberoftimes)
    {
    }
    public virtual void TakeDamage(float damage)
    {

    }
    public virtual void AddHp(float hp)
    {
        // Capped at a fixed 100, while the bar shows currnetHp as a fraction of hp.
        currnetHp += hp;
        if (currnetHp > 100)
            currnetHp = 100;
        hpAndEnergy.SetHp(currnetHp / this.hp);
    }
    #endregion
}
