/*
 * Drives a player's tower that slides up and down between minHeigh and maxHeigh, spending and
 * regaining a pool of move energy and holding the list of heroes it can swap between. Each physics
 * step, FixedUpdate first ticks the skill cooldown and then OnFixedUpdate reads operation.move.
 * Up_Down is held movement that bounces off the bounds and drains energy on a timer. Down_Up
 * charges a one-press cost and starts an inertia glide that slows to a stop. Energy changes go
 * through ConsumeEnergy and RecoverMoveEnergy, which raise OnChangeEnergy and push the value to
 * TalouEnergyManager. Hero swaps are coroutines that close the old hero, play an effect and then
 * reset the new one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public abstract class MoveBehaviour : MonoBehaviour
{
    /// <summary>
    /// Used as the bounce and clamp limits in OnFixedUpdate and StartInertance; only a subclass can
    /// write it.
    /// </summary>
    public float maxHeigh { get; protected set; }       //塔的最大高度
    public float minHeigh { get; protected set; }       //塔的最小高度

    public PlayerState playerState;
    public bool isPlayer;
    /// <summary>
    /// Set by the touch handlers so that a repeated press event is ignored until the button is
    /// released.
    /// </summary>
    protected bool isMoveBtnDown = false;

    public delegate void onChangeEnergy(int energy);
    [HideInInspector]
    public int currentMoveEnergy
    {
        get
        {
            return currentmoveEnergy;
        }
        set
        {
            OnSetCurrentMoveEnergy(value);
        }
    }
    /// <summary>
    /// moveEnabled counts NoMove calls minus StartMove calls; for example two NoMove calls and one
    /// StartMove leave 1, so movement stays disabled.
    /// </summary>
    public bool isMoveEnabled
    {
        get { return moveEnabled == 0; }
    }

    /// <summary>
    /// Energy cost of a manual hero swap; ExChangeHero(int) charges 0 instead when
    /// GameController.connected is true.
    /// </summary>
    protected int exChangeConsume
    {
        get { return 1; }
    }
    [HideInInspector]
    public bool isHit
    {
        get { return ishit; }
        // Setting true also latches recordHit, which outlives isHit until PlayerController's
        // button release clears it, so a hit blocks new move input until the finger is lifted.
        set { if (value) { recordHit = true; } ishit = value; }
    }
    public Transform Mytransform;
    [HideInInspector]
    public bool isStopRecoverEnergy
    {
        // Recovery stays paused while any StopRecoverEnergy call is still unmatched by a
        // StartRecoverEnergy call.
        get { return stopRecover > 0; }
    }
    public bool isRecordBatter;
    public float height;
    public int stopRecover { get; protected set; }
    public PlayerOperationPanel playerOperationPanel;
    [HideInInspector]
    public float absSpeed;

    public float moveSpeed;
    [SerializeField]
    protected float inertiaRate;
    protected int moveEnergyNum;
    protected int currentmoveEnergy;
    [HideInInspector]
    public float consumeTimer;   //消耗能量计时器
    [HideInInspector]
    public float recoverTimer;   //恢复能量计时器

    public int consumeEnergyOnce;
    [SerializeField]
    protected int consumeEnergyContinue;
    [SerializeField]
    protected float consumeEnergyRate;

    [HideInInspector]
    public int positiveAndNegativeValue;
    [SerializeField]
    protected int recoverEnergy;
    [SerializeField]
    protected float recoverRate;
    /// <summary>
    /// Glide speed magnitude; it starts at |moveSpeed| and drops by inertiaRate each physics step.
    /// </summary>
    protected float currrentInertia;
    [HideInInspector]
    public bool isInertia = false;
    public float moveStopTime = 0;
    [HideInInspector]
    public int moveEnabled;
    [HideInInspector]
    public AudioSource audioSource;

    public NetWorkingSwitchBtn switchBtn;
    public List<ShootBehaviour> heroList = new List<ShootBehaviour>();
    protected int nt = 0;
    /// <summary>
    /// Per-slot lock that blocks switching to a hero until ExChangeHeroCDFinish clears it; it holds
    /// three entries, so indices run 0 to 2.
    /// </summary>
    protected List<bool> isExChangeDown = new List<bool>() { true, false, false };
    protected int lastHeroIndex = 0;
    protected int currentHeroIndex = 0;
    protected int heroNum = 0;
    /// <summary>
    /// Heights of the three victory effects; filled in OnStart and read by playFireworks.
    /// </summary>
    private float[] winPosY;
    [HideInInspector]
    public bool canNotAimLineShow = true;
    private bool ishit = false;
    public bool recordHit = false;
    [HideInInspector]
    public bool shootBehaviourEnabled = false;
    [HideInInspector]
    public bool canNotHit = false;
    #region 协程

    public ShootBehaviour shootBehaviour;
    #endregion
    public Operation operation;
    public bool isDead3v3Enabled;

    /// <summary>
    /// 战火幻想拉球所有英雄死亡
    /// </summary>
    public bool isDeadAll;

    //技能CD值
    public float commonHeroSkillCD;
    public float cdTime = 0f;
    public bool isTiming = false;

    // t天赋
    public List<TalentBase> talentList = new List<TalentBase>();
    // 统计击中次数
    public int hitNum;
    // 最大连击数
    public int maxDoubleHit;
    /// <summary>
    /// Current hit streak; RecordNumberOfHits resets it to 0 on a miss.
    /// </summary>
    public int doubleHit;

    public onChangeEnergy OnChangeEnergy;
    public SkillBtn skillButton
    {
        get;
        protected set;
    }
    #region 方法
    /// <summary>
    /// 设置初始位置
    /// </summary>
    public abstract void SetInitPosition(IHeroType[] hero, Transform energyPos, float energySpacing, bool isLeft, params Talent[][] talent);
    public abstract void Resurgence();
    public abstract void ExChangeHeroByDie();
    /// <summary>
    /// 技能按钮,自动切换英雄
    /// </summary>
    public abstract void ExChangeHeroByCommand(int index);

    /// <summary>
    /// 玩家启动时
    /// </summary>
    protected virtual void OnStart(ShootBehaviour sb)
    {
        winPosY = new float[3];
        winPosY[0] = 4f;
        winPosY[1] = 3f;
        winPosY[2] = 2f;
        stopRecover = 0;
        isMoveBtnDown = false;
        // Reads the shootBehaviour field, not the sb parameter, so shootBehaviour must already be
        // assigned before OnStart runs.
        skillButton = shootBehaviour.operation.isLeft ? UiController.Instance.LeftSkillBtn : UiController.Instance.RightSkillBtn;
        if (skillButton != null)
        {
            // From here on, every energy change re-evaluates whether the skill button can be
            // pressed.
            OnChangeEnergy += CheckUseHeroSkill;
            skillButton.SetCDActive(false);
        }
    }

    /// <summary>
    /// Copies the tuning values from the hero's playerProperty; this also overwrites moveSpeed, so
    /// any sign flip from bouncing is replaced by the property's value.
    /// </summary>
    public void ReStart(ShootBehaviour sb)
    {
        consumeEnergyOnce = sb.playerProperty.ConsumeEnergyOnce;
        consumeEnergyContinue = sb.playerProperty.ConsumeEnergyContinue;
        consumeEnergyRate = sb.playerProperty.ConsumeEnergyRate;
        recoverEnergy = sb.playerProperty.RecoverEnergy;
        recoverRate = sb.playerProperty.RecoverRate;
        inertiaRate = sb.playerProperty.InertiaRate;
        moveSpeed = sb.playerProperty.MoveSpeed;
    }

    /// <summary>
    /// 设置玩家当前能量值
    /// </summary>
    protected virtual void OnSetCurrentMoveEnergy(int value)
    {
        currentmoveEnergy = value;
    }
    /// <summary>
    /// 设置停止能量恢复
    /// </summary>
    protected void OnSetStopRecoverEnergy(int value)
    {
        stopRecover = value;
    }
    /// <summary>
    ///停止能量恢复
    /// </summary>
    public virtual void StopRecoverEnergy()
    {
        // A counter rather than a flag, so nested pause and resume pairs stack correctly.
        stopRecover++;
    }
    /// <summary>
    ///开启能量恢复
    /// </summary>
    public virtual void StartRecoverEnergy()
    {
        stopRecover--;
        // Clamped at zero so that a surplus resume call cannot leave the counter negative and
        // cancel out a later pause.
        if (stopRecover < 0)
            stopRecover = 0;
    }
    /// <summary>
    /// 设置停止能量恢复次数
    /// </summary>
    public void SetStopRecoverEnergy(int num)
    {

        // Overwrites the counter outright, discarding any pause and resume calls still
        // outstanding.
        stopRecover = num;
    }

    /// <summary>
    /// 使用天赋
    /// </summary>
    protected void ExecuteTalent()
    {
        // Runs each talent whose CanNotUseTalent returns true and whose hero object is active;
        // ConsumeEnergy calls this after every spend.
        foreach (var talent in talentList)
        {
            if (talent.CanNotUseTalent())
            {
                if (talent.shootBehaviour.gameObject.activeSelf)
                    talent.ExecuteTalent();
            }
        }
    }
    /// <summary>
    /// 不能移动
    /// </summary>
    public void NoMove()
    {
        moveEnabled++;
    }
    /// <summary>
    /// 重置玩家移动能量
    /// </summary>
    public void ResetMoveEnergy()
    {
        currentmoveEnergy = moveEnergyNum;
        // Only the energy display is refreshed here; OnChangeEnergy listeners are not notified.
        Singleton<TalouEnergyManager>.Instance.ChangeEnergy(operation.isLeft, currentMoveEnergy);
    }
    /// <summary>
    /// 开始移动
    /// </summary>
    public void StartMove()
    {
        if (moveEnabled > 0)
            moveEnabled--;
    }
    /// <summary>
    /// 播放烟花效果
    /// </summary>
    public void PlayFireworks(string sceneName)
    {
        StartCoroutine(playFireworks(sceneName));
    }
    /// <summary>
    /// 播放烟花效果
    /// </summary>
    public void PlayFireworks()
    {
        StartCoroutine(playFireworks(null));
    }

    private IEnumerator playFireworks(string sceneName)
    {
        // The winner icon is parented to and placed above the opposing player's HP anchor.
        MoveBehaviour temp = operation.isLeft ? GameController.Instance.rightPlayer : GameController.Instance.leftPlayer;
        SoundManager.instance.Play("winnerBom");
        GameObject go = Instantiate(GameController.Instance.winnerIcon, temp.shootBehaviour.hpPos.position + new Vector3(0f, 0.5f, 0f), Quaternion.identity, temp.transform);
        go.transform.localScale = new Vector3(shootBehaviour.playerNormal, 1f, 1f);
        Effect[] ef = new Effect[winPosY.Length];
        // Spawns the three effects half a second apart at x = -playerNormal * 12; for example,
        // playerNormal 1 gives x -12 at heights 4, 3 and 2.
        for (int i = 0; i < winPosY.Length; i++)
        {
            ef[i] = GenericityPool<Effect>.GetGameObject("UI", "PVP", "Victory_eff", new Vector3(-shootBehaviour.playerNormal * 12f, winPosY[i], 19.6f), Quaternion.identity);
            ef[i].Play();
            ef[i].transform.localScale = new Vector3(-shootBehaviour.playerNormal, 1f, 1f);
            yield return new WaitForSeconds(0.5f);
        }
        // With no scene name the match carries on: after the transition the effects and the icon
        // are removed and the ready delay runs again. With a scene name the scene-named transition
        // is awaited, and the effects are not cleaned up here.
        if (string.IsNullOrEmpty(sceneName))
        {
            yield return UiController.Instance.Transition();
            foreach (Effect e in ef)
            {
                e.Destroy();
            }
            Destroy(go);
            yield return WaitReadyFire();
        }
        else
        {
            yield return UiController.Instance.Transition(sceneName);
        }

    }

    /// <summary>
    /// 等待开火
    /// </summary>
    public void WaitReady()
    {
        StartCoroutine(WaitReadyFire());
    }
    /// <summary>
    /// 等待开火
    /// </summary>
    protected virtual IEnumerator WaitReadyFire()
    {
        // Disables this component, and with it FixedUpdate, for two seconds while
        // shootBehaviourEnabled is false, then re-enables both.
        enabled = false;
        shootBehaviourEnabled = false;
        shootBehaviour.enabled = true;
        yield return new WaitForSeconds(2f);
        if (UiController.Instance.blackPanel != null)
            UiController.Instance.blackPanel.gameObject.SetActive(false);
        enabled = true;
        shootBehaviourEnabled = true;
        shootBehaviour.enabled = true;
    }
    #endregion
    private void FixedUpdate()
    {
        // The cooldown is ticked before movement on every physics step, including steps where no
        // input is held.
        if (isTiming)
            CDEnter();
        OnFixedUpdate();
    }
    /// <summary>
    /// 在,每帧调用移动
    /// </summary>
    protected virtual void OnFixedUpdate()
    {
        // Held movement: the tower moves each step and energy drains on a timer.
        if (operation.move == (int)PlayerMove.Up_Down)
        {
            StateChange(PlayerState.Move);
            audioSource.enabled = true;
            //消耗能量
            ConsumeEnergyContinue();
            //改变方向
            if (transform.position.y >= maxHeigh || transform.position.y <= minHeigh)
            {
                // The bound check runs before the step, so height can overshoot a bound by one
                // step and then head back.
                moveSpeed = -moveSpeed;
                //初始化移动图标的方向
                UiController.Instance.SetMoveSprite(operation.isLeft, moveSpeed > 0f);
            }
            // For example, moveSpeed 5 with a fixedDeltaTime of 0.02 moves the tower 0.1 units per
            // step.
            height += moveSpeed * Time.fixedDeltaTime;
            absSpeed = height;
            transform.position = new Vector3(transform.position.x, height, transform.position.z);


        }
        else if (operation.move == (int)PlayerMove.Down_Up)
        {
            //记录当前移动的结束时间，用于达摩克利斯，看虚影
            moveStopTime = Time.time;
            //按一次移动消耗能量
            ConsumeEnergyOnce();
            PrepareInertance();
        }

        // 惯性移动
        if (isInertia)
        {
            StartInertance();
        }
        // Energy recovers only outside Move state, below the cap, while not gliding and not
        // paused; in any other case the timer is zeroed, so recovery always waits a full
        // recoverRate after these conditions end.
        if (!CheckPlayerState(PlayerState.Move) && currentMoveEnergy < moveEnergyNum && !isInertia && !isStopRecoverEnergy)
        {
            PersistRecoverMoveEnergy();
        }
        else
        {
            if (recoverTimer != 0)
            {
                recoverTimer = 0;
            }
        }

    }
    /// <summary>
    /// 持续恢复能量
    /// </summary>
    public void PersistRecoverMoveEnergy()
    {
        if (currentMoveEnergy >= moveEnergyNum)
            return;
        // When this is called from FixedUpdate, Unity's Time.deltaTime returns the fixed step.
        recoverTimer += Time.deltaTime;
        // For example, a recoverRate of 0.5 with 0.02-second steps grants recoverEnergy once every
        // 25 steps.
        if (recoverTimer >= recoverRate)
        {
            RecoverMoveEnergy(recoverEnergy);
            recoverTimer = 0;
        }
    }
    /// <summary>
    /// 回复能量
    /// </summary>
    public void RecoverMoveEnergy(int energy)
    {
        currentMoveEnergy += energy;
        // The event fires before the cap below is applied, so listeners can see a value above
        // moveEnergyNum, while TalouEnergyManager gets the capped value.
        if (OnChangeEnergy != null)
            OnChangeEnergy(currentMoveEnergy);
        if (currentMoveEnergy > moveEnergyNum)
        {
            currentMoveEnergy = moveEnergyNum;
        }
        Singleton<TalouEnergyManager>.Instance.ChangeEnergy(operation.isLeft, currentMoveEnergy);

    }

    /// <summary>
    /// 记录击打次数
    /// </summary>
    /// <param name="isHit">是否击中</param>
    public virtual void RecordNumberOfHits(bool isHit)
    {
        // For example, the sequence hit, hit, miss, hit leaves hitNum 3, doubleHit 1 and
        // maxDoubleHit 2.
        if (isHit)
        {
            hitNum++;
            doubleHit++;
            if (doubleHit > maxDoubleHit)
                maxDoubleHit = doubleHit;
        }
        else { doubleHit = 0; }
    }

    /// <summary>
    /// 获取玩家当前状态
    /// </summary>
    public PlayerState GetPlayerState()
    {
        return playerState;
    }
    /// <summary>
    /// 状态转换
    /// </summary>
    public virtual void StateChange(PlayerState state)
    {
        playerState = state;
    }
    /// <summary>
    /// 检查玩家当前状态
    /// </summary>
    public bool CheckPlayerState(PlayerState state)
    {
        return playerState == state;
    }
    /// <summary>
    /// 消耗能量
    /// </summary>
    public virtual void ConsumeEnergy(int energy)
    {

        currentMoveEnergy -= energy;
        if (OnChangeEnergy != null)
            OnChangeEnergy(currentMoveEnergy);
        // Running dry while held movement is active forces the tower into an inertia glide; in
        // every case talents then run, even for a zero-cost spend.
        if (currentMoveEnergy <= 0)
        {
            currentMoveEnergy = 0;
            if (operation.move == (int)PlayerMove.Up_Down)
            {
                PrepareInertance();
            }
        }
        ExecuteTalent();
        Singleton<TalouEnergyManager>.Instance.ChangeEnergy(operation.isLeft, currentMoveEnergy);
    }

    /// <summary>
    /// 按一次消耗能量
    /// </summary>
    public void ConsumeEnergyOnce()
    {
        // The press cost is skipped while consumeTimer already exceeds consumeEnergyRate, and it
        // also requires at least consumeEnergyOnce energy.
        if (consumeTimer > consumeEnergyRate)
        {
            return;
        }
        if (currentMoveEnergy >= consumeEnergyOnce)
        {
            // Random.Range with ints excludes the maximum, so this yields 0 to 99 and
            // notConsumeMoveEnergyRate acts as a percent chance of a free move; for example, 20
            // makes the rolls 0 to 19 free.
            int notConsume = UnityEngine.Random.Range(0, 100);
            if (notConsume >= shootBehaviour.extraAttributes.notConsumeMoveEnergyRate)
            {
                ConsumeEnergy(consumeEnergyOnce);
            }
        }
    }
    /// <summary>
    /// 持续消耗能量
    /// </summary>
    public void ConsumeEnergyContinue()
    {
        // The timer is reset at each threshold whether or not the roll skipped the charge.
        consumeTimer += Time.deltaTime;
        if (consumeTimer >= consumeEnergyRate)
        {
            int notConsume = UnityEngine.Random.Range(0, 100);
            if (notConsume >= shootBehaviour.extraAttributes.notConsumeMoveEnergyRate)
            {
                ConsumeEnergy(consumeEnergyContinue);
            }
            consumeTimer = 0;
        }

    }
    /// <summary>
    /// 准备惯性移动
    /// </summary>
    public void PrepareInertance()
    {
        StateChange(PlayerState.Inertia);
        // Clearing operation.move stops both input branches from firing again on the next step, so
        // the glide runs alone.
        operation.move = 0;
        currrentInertia = Mathf.Abs(moveSpeed);
        positiveAndNegativeValue = (int)Mathf.Sign(moveSpeed);
        consumeTimer = 0;
        isInertia = true;
    }
    /// <summary>
    /// 开始惯性移动
    /// </summary>
    public virtual void StartInertance()
    {
        // A new held input cancels the glide at once.
        if (operation.move == (int)PlayerMove.Up_Down)
        {
            isInertia = false;
            return;
        }
        // Out of bounds, the height is snapped to the bound in the direction of travel, and both
        // the glide direction and moveSpeed are reversed.
        if (height > maxHeigh || height < minHeigh)
        {

            if (positiveAndNegativeValue > 0)
            {
                height = maxHeigh;
            }
            else
            {
                height = minHeigh;
            }
            positiveAndNegativeValue = -positiveAndNegativeValue;
            moveSpeed = -moveSpeed;
            UiController.Instance.SetMoveSprite(operation.isLeft, moveSpeed > 0f);
        }
        height += currrentInertia * positiveAndNegativeValue * Time.fixedDeltaTime;
        absSpeed = height;
        transform.position = new Vector3(transform.position.x, height, transform.position.z);

        // The decay is linear per step; for example, speed 5 with inertiaRate 0.25 glides for 20
        // steps.
        currrentInertia -= inertiaRate;
        if (currrentInertia <= 0)
        {
            isInertia = false;
            recoverTimer = 0;
            audioSource.enabled = false;
            operation.move = (int)PlayerMove.None;
            // && binds tighter than ||, so the hero reloads if the magazine is empty with a
            // capacity above 0, or if a reload is pending; otherwise the state returns to Idle
            // only if it is still Inertia, which leaves any other state in place.
            if (shootBehaviour.currentBulletNum <= 0 && shootBehaviour.bulletCapacity > 0 || shootBehaviour.isReload)
            {
                shootBehaviour.animator.ResetTrigger("Idle");
                shootBehaviour.PrepareReload();
            }
            else if (CheckPlayerState(PlayerState.Inertia))
            {
                StateChange(PlayerState.Idle);

            }
        }


    }

    /// <summary>
    /// 受到影响
    /// </summary>
    public void TakeHit()
    {
        // Acts only when canNotHit is true; it turns held movement into a release so the glide
        // begins, and sets isHit, which latches recordHit.
        if (canNotHit)
        {
            if (operation.move == (int)PlayerMove.Up_Down) { operation.move = (int)PlayerMove.Down_Up; }
            isHit = true;

        }

    }
    /// <summary>
    /// 开始计时
    /// </summary>
    public void StartClocking()
    {
        // Ignored while a countdown is already running, so repeated calls do not restart it.
        if (skillButton != null && !isTiming)
        {
            cdTime = commonHeroSkillCD;
            isTiming = true;
        }
    }

    /// <summary>
    /// 进入CD时段
    /// </summary>
    public void CDEnter()
    {
        cdTime -= Time.fixedDeltaTime;
        // The fill is remaining time over total; for example, a CD of 10 after 2.5 seconds gives
        // 0.75.
        skillButton.SetCDValue((cdTime / commonHeroSkillCD));
        if (cdTime <= 0)
        {
            cdTime = 0;
            skillButton.SetCDActive(false);
            isTiming = false;
        }
    }

    /// <summary>
    /// 重置CD状态
    /// </summary>
    public void ResetCD()
    {
        if (!skillButton)
            return;
        cdTime = 0;
        skillButton.SetCDActive(false);
        Debug.LogError("isTiming = false");
        isTiming = false;
        skillButton.interactable = true;
    }
    void CheckUseHeroSkill(int moveEnergy)
    {
        if (!shootBehaviour.isEnable)
            return;
        // The button's state is changed only when it actually flips, so repeated energy events
        // make no redundant UI calls.
        if (moveEnergy < shootBehaviour.heroSkill.consume)
        {
            if (skillButton.interactable)
            {
                skillButton.interactable = false;
                skillButton.SetDisableActive(true);
            }
        }
        else
        {
            if (!skillButton.interactable)
            {
                skillButton.interactable = true;
                skillButton.SetDisableActive(false);
            }
        }
    }


    #region 子类使用的方法
    /// <summary>
    /// 切换英雄
    /// </summary>

    protected virtual IEnumerator ExChangeHero(int index)
    {

        // Closes the previous hero, plays the swap effect 9.65 units above the tower, then after
        // 0.2 seconds makes the chosen hero current and charges the swap cost; listeners receive
        // OnChangeEnergy from ConsumeEnergy and once more below.
        heroList[lastHeroIndex].Close();
        Effect effs;
        effs = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "Skill_ChangeHeroEff", new Vector3(transform.position.x, transform.position.y + 9.65f, transform.position.z), Quaternion.Euler(-90, 0, 0));
        effs.Play(transform);
        SoundManager.instance.Play("3v3changeHeroEff");
        yield return new WaitForSeconds(0.2f);
        lastHeroIndex = index;
        currentHeroIndex = index;
        shootBehaviour = heroList[index];
        shootBehaviour.Reset();
        shootBehaviour.changeHeroTime = Time.time;
        ConsumeEnergy(GameController.connected ? 0 : exChangeConsume);
        if (OnChangeEnergy != null)
        {
            OnChangeEnergy(currentMoveEnergy);
        }

    }
    /// <summary>
    /// 统计按钮倒计时
    /// </summary>
    protected void StatisticsExChangeHeroCD(int currentHero)
    {
        if (switchBtn != null)
            switchBtn.StartComputingCD(currentHero);
    }
    /// <summary>
    /// 英雄切换按钮倒计时结束
    /// </summary>
    /// <param name="index">英雄索引</param>
    public void ExChangeHeroCDFinish(int index)
    {
        // Called when a slot's cooldown ends, so that slot can be selected again.
        isExChangeDown[index] = false;
    }

    /// <summary>
    /// 自动切换英雄
    /// </summary>
    /// <param name="time">延迟切换时间</param>
    /// <param name="conseme">消耗能量</param>
    protected IEnumerator ExChangeHero(float time, int conseme)
    {
        bool isChange = false;
        // Searches cyclically, starting after the current slot; for example, with 3 heroes and
        // current 2 it checks 0, 1 and 2, and takes the first one that is alive and
        // exchange-enabled.
        for (int i = 0; i < heroList.Count; i++)
        {
            currentHeroIndex++;
            currentHeroIndex = currentHeroIndex % (heroList.Count);
            if (!heroList[currentHeroIndex].isDie && heroList[currentHeroIndex].isExChangeEnable)
            {
                isChange = true;
                shootBehaviour = heroList[currentHeroIndex];
                break;
            }
        }
        // If no hero qualified, the index has wrapped back to its start; this fallback ignores
        // isExChangeEnable and needs only a living hero.
        if (!isChange)
        {
            while (heroList[currentHeroIndex].isDie)
            {
                currentHeroIndex++;
                currentHeroIndex = currentHeroIndex % (heroList.Count);
            }
        }
        // The new slot is chosen before the delay, but the old hero is closed and the effect plays
        // only after it.
        yield return new WaitForSeconds(time);
        heroList[lastHeroIndex].Close();
        lastHeroIndex = currentHeroIndex;
        Effect effs;
        effs = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "Skill_ChangeHeroEff", new Vector3(transform.position.x, transform.position.y + 9.65f, transform.position.z), Quaternion.Euler(-90, 0, 0));
        effs.Play(transform);
        SoundManager.instance.Play("3v3changeHeroEff");
        lastHeroIndex = currentHeroIndex;

        yield return new WaitForSeconds(0.2f);
        shootBehaviour = heroList[currentHeroIndex];
        if (switchBtn != null)
            switchBtn.SetSelectBtn(currentHeroIndex);
        shootBehaviour.Reset();
        if (OnChangeEnergy != null)
            OnChangeEnergy(currentMoveEnergy);
    }

    #endregion

    #region ios或安卓设备上使用的方法
    /// <summary>
    /// 按下会发生的事件
    /// </summary>
    protected virtual void IosOrAndroidMove()
    {
        // Repeated press events are ignored until IosOrAndroidMoveStop clears the flag.
        if (isMoveBtnDown)
            return;
        isMoveBtnDown = true;
    }


    /// <summary>
    /// 松手会发生的事件
    /// </summary>
    protected virtual void IosOrAndroidMoveStop()
    {
        if (isMoveBtnDown)
            isMoveBtnDown = false;
    }
    #endregion
}
