/*
 * Handles vertical tower movement and hero switching for one side, made up of several
 * SinglePlayerMove instances that share static state. ID and lastID pick the active entry in the
 * static players array, survival counts living heroes, and the hit counters are shared totals.
 * Start wires the shared up and down RepeatButtons to the move handlers. It also builds an
 * invisible button over this hero that asks to switch to this id. OnFixedUpdate turns
 * operation.move into motion: 1 moves height toward normal within minHeigh..maxHeigh, and 2 starts
 * inertia, which StartInertance decays to zero.
 */
using DG.Tweening;
using Proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SinglePlayerMove : MoveBehaviour
{
    /// <summary>
    /// isChangeHeroing blocks a second switch while one is running; ID is the id whose instance the
    /// move buttons act on.
    /// </summary>
    public static bool isChangeHeroing;
    public static int lastID;
    public static SinglePlayerMove[] players;
    public static List<Sprite> moveSprites;

    public static int ID;
    public int id;

    private float normal;

    private Image moveBtnBottom;
    public static int survival = 0;
    public bool isMoveUse = true;
    private RepeatButton upMoveBtn;
    private RepeatButton downMoveBtn;
    private RepeatButton rb;

    private NoDrawingButton changeHeroBtn;
    public static int playerFireNum;
    public static int playerHitNum;
    public static int playerMaxDoubleHit;
    public static int playerDoubleHit;
    public TowerInfo tower { get; private set; }

    UiController uiController;
    private void Start()
    {
        uiController = UiController.Instance;

        // Loaded once for all instances; sprites 2, 0 and 1 are set on the move-button background
        // for up, down and release respectively.
        if (moveSprites == null)
            moveSprites = Resources.Load<ResourcesAssets>("Image/FightSceneElement/PveMoveSprites").Sprites as List<Sprite>;

        Transform leftGroup = uiController.transform.Find("LeftButtonGroup").transform;

        upMoveBtn = leftGroup.Find("Move").GetComponent<RepeatButton>();
        downMoveBtn = leftGroup.Find("DownMove").GetComponent<RepeatButton>();
        moveBtnBottom = leftGroup.Find("MoveBtnBottom").GetComponent<Image>();

        // Every instance finds the same buttons under the UiController and adds its own listeners,
        // so each press reaches all instances; the id checks in the handlers decide which one
        // acts.
        if (upMoveBtn.buttonEnter == null)
            upMoveBtn.buttonEnter = new UnityEvent();

        upMoveBtn.buttonEnter.AddListener(() =>
        {
            OnUpMoveBtnDown();
        });

        if (upMoveBtn.buttonExit == null)
            upMoveBtn.buttonExit = new UnityEvent();
        upMoveBtn.buttonExit.AddListener(() => 
        {
            IosOrAndroidMoveStop();
        });

        if (downMoveBtn.buttonEnter == null)
            downMoveBtn.buttonEnter = new UnityEvent();

        downMoveBtn.buttonEnter.AddListener(() =>
        {
            OnDownMoveBtnDown();
        });

        if (downMoveBtn.buttonExit == null)
            downMoveBtn.buttonExit = new UnityEvent();

        downMoveBtn.buttonExit.AddListener(()=> 
        {
            IosOrAndroidMoveStop();
        });

        CreateSelectHeroBtn();
    }

    protected override void OnStart(ShootBehaviour sb)
    {
        base.OnStart(sb);

        Mytransform = transform;
        maxHeigh = sb.playerProperty.TowerMax;
        minHeigh = sb.playerProperty.TowerMin;
        moveEnergyNum = 0;

        currentMoveEnergy = moveEnergyNum;
        audioSource = GetComponent<AudioSource>();
        height = UnityEngine.Random.Range(minHeigh, maxHeigh);
        Vector3 c = transform.position;
        c.y = height;
        transform.position = c;
        canNotHit = true;
        shootBehaviourEnabled = false;
        operation.move = 0;
        operation.clientMove = false;


        ReStart(sb);

    }


    private void CreateSelectHeroBtn()
    {
        // Named with its id and parented to the secondary UI layer; the 150x250 rect has a
        // bottom-centre pivot, and OnFixedUpdate keeps its position on the active hero.
        changeHeroBtn = new GameObject("ChangeHeroBtn ID=" + id).AddComponent<NoDrawingButton>();
        changeHeroBtn.transform.SetParent(UiController.Instance.viceUiTransform);

        changeHeroBtn.transform.localScale = Vector3.one;
        RectTransform r = changeHeroBtn.GetComponent<RectTransform>();
        r.transform.localEulerAngles = Vector3.zero;
        r.sizeDelta = new Vector2(150, 250);
        r.pivot = new Vector2(0.5f, 0);

        // Captures this instance's id; ExChangeHeroByCommand refuses the switch when this instance
        // is already the active one.
        changeHeroBtn.buttonClick.AddListener(() => ExChangeHeroByCommand(id));
    }

    protected override void OnFixedUpdate()
    {
        if (operation.move == 1)
        {
            StateChange(PlayerState.Move);
            audioSource.enabled = true;
            if (transform.position.y < maxHeigh || transform.position.y > minHeigh)
            {
                // Height changes by moveSpeed per second, up when normal is 1 and down when -1,
                // then is clamped; e.g. moveSpeed 4 with a 0.02 s step adds 0.08.
                height += moveSpeed * normal * Time.fixedDeltaTime;
                height = Mathf.Clamp(height, minHeigh, maxHeigh);
            }
            absSpeed = height;
            transform.position = new Vector3(transform.position.x, height, transform.position.z);
        }
        else if (operation.move == 2)
        {
            // move 2 is a one-shot request: it records the stop time, enters inertia with the
            // current speed and direction, then sets move back to 0 so this branch runs once.
            moveStopTime = Time.time;
            StateChange(PlayerState.Inertia);
            operation.move = 0;
            currrentInertia = Mathf.Abs(moveSpeed);
            positiveAndNegativeValue = Convert.ToInt32(normal);
            consumeTimer = 0;
            isInertia = true;
        }

        if (isInertia)
            StartInertance();
        // Energy recovers only when not moving, not in inertia and not paused; otherwise the
        // recovery timer is zeroed so the next recovery starts fresh.
        if (!CheckPlayerState(PlayerState.Move) && currentMoveEnergy < moveEnergyNum && !isInertia && !isStopRecoverEnergy)
            PersistRecoverMoveEnergy();
        else
            if (recoverTimer != 0)
            recoverTimer = 0;

        if (changeHeroBtn.transform.position != shootBehaviour.transform.position)
            changeHeroBtn.transform.position = shootBehaviour.transform.position;
    }
    /// <summary>
    /// 设置初始状态，并更新ui
    /// </summary>
    public override void SetInitPosition(IHeroType[] hero, Transform energyPos, float energySpacing, bool isLeft, Talent[][] talents)
    {
        isPlayer = true;
        operation = new Operation(KeyCode.LeftArrow, KeyCode.H, KeyCode.J, isLeft);
        playerOperationPanel = UiController.Instance.leftPlayerOperation;

        heroNum = hero.Length;
        // One PvePlayerShoot per hero, each on its own hero model; only the first starts active,
        // and talents must have at least as many rows as hero.
        for (int i = 0; i < hero.Length; i++)
        {
            string name = hero[i].GetHero().HeroType.ToString();

            var s = ((GameObject)Instantiate(Resources.Load(hero[i].GetHero().URL))).AddComponent<PvePlayerShoot>();
            s.Init(this.transform, hero[i], operation, i, talents[i]);
            heroList.Add(s);
            if (i > 0)
            {
                s.gameObject.SetActive(false);
                s.enabled = false;
            }
        }
        currentHeroIndex = 0;
        lastHeroIndex = currentHeroIndex;
        shootBehaviour = heroList[0];
        OnStart(shootBehaviour);

        StartCoroutine(WaitReadyFire());

        tower = transform.Find("tower_01").GetComponent<TowerInfo>();

        // Only the instance with id 0 starts enabled and sets up the operation panel; the others
        // stay disabled until a switch selects them.
        if (id == 0)
        {
            shootBehaviour.isEnable = true;
            playerOperationPanel.Init(this);
        }
        else
        {
            shootBehaviour.isEnable = false;
        }
    }

    void OnHeroSkillBtnClick()
    {
        if (shootBehaviour.IsTriggerSkill())
        {
            shootBehaviour.OnHeroSkillBtnClick();
        }
    }

    /// <summary>
    /// 惯性
    /// </summary>
    public override void StartInertance()
    {
        // A new move press cancels inertia at once.
        if (operation.move == 1)
        {
            isInertia = false;
            return;
        }
        // Past a limit, height snaps to the limit for the current direction and the direction
        // flips, so the tower bounces back while its speed keeps decaying.
        if (height > maxHeigh || height < minHeigh)
        {
            if (positiveAndNegativeValue > 0)
                height = maxHeigh;
            else
                height = minHeigh;
            positiveAndNegativeValue = -positiveAndNegativeValue;
        }
        height += currrentInertia * positiveAndNegativeValue * Time.fixedDeltaTime;
        absSpeed = height;
        transform.position = new Vector3(transform.position.x, height, transform.position.z);
        // Speed drops by inertiaRate each fixed step; e.g. starting at 5 with a rate of 0.5,
        // inertia ends after 10 steps.
        currrentInertia -= inertiaRate;
        if (currrentInertia <=0)
        {
            isInertia = false;
            recoverTimer = 0;
            audioSource.enabled = false;
            operation.move = 0;
            // If inertia ends with an empty magazine (for heroes that have one) or a pending
            // reload, the Idle trigger is cleared and a reload starts instead of going idle.
            if ((shootBehaviour.currentBulletNum <= 0 && shootBehaviour.bulletCapacity > 0 )|| shootBehaviour.isReload)
            {
                shootBehaviour.animator.ResetTrigger("Idle");              
                shootBehaviour.PrepareReload();
            }
            else
            {
                if(CheckPlayerState(PlayerState.Inertia))
                 StateChange(PlayerState.Idle);
            }
        }

    }

    public override void ConsumeEnergy(int energy)
    {
        EnemyManager.Instance.ConsumeEnergy(energy);
    }

    /// <summary>
    /// 交换英雄 指令
    /// </summary>
    public override void ExChangeHeroByCommand(int index)
    {
        // Plays a refusal sound and stops if this instance is already active, the target hero is
        // dead, or another switch is running.
        if (id == ID || players[index].shootBehaviour.isDie || isChangeHeroing)
        {
            SoundManager.instance.Play("noBtn01");
            return;
        }
        StartCoroutine(ExChangeHero(index));
    }

    protected override IEnumerator ExChangeHero(int index)
    {
        playerOperationPanel.CloseStorageShow();
        // The flag goes up first. Then the old hero is closed and its move energy carried over,
        // and ID/lastID point at the target before the 0.2 s effect delay and the target's Reset.
        isChangeHeroing = true;
        players[lastID].shootBehaviour.Close();
        currentMoveEnergy = players[lastID].currentMoveEnergy;
        lastID = index;
        ID = lastID;

        GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "Skill_ChangeHeroEff",new Vector3(transform.position.x, transform.position.y + 9.65f, transform.position.z), Quaternion.Euler(-90,0,0)).Play(transform);
        SoundManager.instance.Play("3v3changeHeroEff");

        yield return new WaitForSeconds(.2f);

        players[lastID].shootBehaviour.Reset();
        GameController.Instance.leftPlayer = players[lastID];
        // A switch costs exChangeConsume energy, or nothing when GameController reports connected.
        ConsumeEnergy(GameController.connected ? 0 : exChangeConsume);

        isChangeHeroing = false;
    }

    /// <summary>
    /// 英雄死亡切换
    /// </summary>
    public override void ExChangeHeroByDie()
    {
        // survival is static, so it counts living heroes across all instances; Resurgence sets it
        // back to the hero count.
        survival--;

        if (survival > 0)
        {
            if (switchBtn != null)
                switchBtn.SetBtnDieState(currentHeroIndex);

            // Only the death of the enabled hero triggers an automatic switch, but every dying
            // hero's tower descends.
            if (shootBehaviour.isEnable)
                StartCoroutine(OnExChangeHeroByDie());

            StartCoroutine(Descent());
        }
        else
        {
            EnemyManager.Instance.End();
            print("全部阵亡");
        }
    }

    IEnumerator OnExChangeHeroByDie()
    {
        int id = lastID;

        // Steps through the players array from lastID to the first living hero, wrapping with the
        // modulo; e.g. with 3 players, lastID 2 dead and 0 alive, the result is 0. Only started
        // when survival is above 0.
        while (players[id].shootBehaviour.isDie)
        {
            id++;
            id %= players.Length;
        }
        ID = id;
        yield return ExChangeHero(id);
    }

    IEnumerator Descent()
    {
        // The tower collider is turned off before the descent starts.
        tower.boxCollider.enabled = false;
        Vector3 target = transform.position;
        target.y = minHeigh;
        Vector3 ms = new Vector3(0, moveSpeed, 0);
        yield return new WaitForSeconds(1.5f);

        while (true)
        {
            // Moves down by moveSpeed per second after a 1.5 s pause and snaps to minHeigh once
            // no more than 0.1 above it, also when a step has taken it below.
            transform.position -= ms * Time.deltaTime;

            if (transform.position.y <= target.y + .1f)
            {
                transform.position = target;
                break;
            }

            yield return null;
        }
    }

    public override void Resurgence()
    {
        // Re-enables and revives every hero, then makes the first one current again.
        survival = heroList.Count;
        for (int i = 0; i < heroList.Count; i++)
        {
            heroList[i].enabled = true;
            heroList[i].Resurgence();
        }

        heroList[0].Reset();
        shootBehaviour = heroList[0];
    }

    public override void RecordNumberOfHits(bool isHit)
    {
        // Only the enabled hero's shots count. A hit extends the streak and can raise the maximum,
        // and a miss resets the streak; e.g. hit, hit, miss, hit gives 4 shots, 3 hits and a best
        // streak of 2.
        if (!shootBehaviour.isEnable) return;
        playerFireNum++;
        if (isHit)
        {
            playerHitNum++;
            playerDoubleHit++;
            if (playerDoubleHit > playerMaxDoubleHit)
                playerMaxDoubleHit = playerDoubleHit;
        }
        else
            playerDoubleHit = 0;
    }

    protected override void IosOrAndroidMove()
    {
        // Starts an upward move when energy covers one consumption and no move is running; if
        // energy falls short mid-move, it asks to stop with move 2.
        if (shootBehaviour.currnetHp < 0) return;
        if (!recordHit && !isHit)
            if (currentMoveEnergy >= consumeEnergyOnce && operation.move != 1)
            {      
                operation.clientMove = true;
                operation.move = 1;
                normal = 1;
            }
            else if (currentMoveEnergy < consumeEnergyOnce && operation.move == 1)
            {
                operation.clientMove = false;
                operation.move = 2;
            }
    }

    void OnUpMoveBtnDown()
    {
        if (shootBehaviour.currnetHp < 0 || id != ID) return;
        if (!recordHit && !isHit)
            if (currentMoveEnergy >= consumeEnergyOnce && (normal != 1 || !operation.clientMove))
            {
                rb = upMoveBtn;
                moveBtnBottom.sprite = moveSprites[2];
                operation.clientMove = true;
                operation.move = 1;
                normal = 1;
            }
            else if (currentMoveEnergy < consumeEnergyOnce && operation.move == 1)
            {
                operation.clientMove = false;
                operation.move = 2;
            }
    }

    void OnDownMoveBtnDown()
    {
        if (shootBehaviour.currnetHp < 0 || id != ID) return;
        if (!recordHit && !isHit)
            if (currentMoveEnergy >= consumeEnergyOnce && (normal != -1 || !operation.clientMove))
            {
                moveBtnBottom.sprite = moveSprites[0];
                rb = downMoveBtn;
                operation.clientMove = true;
                operation.move = 1;
                normal = -1;
            }
            else if (currentMoveEnergy < consumeEnergyOnce && operation.move == 1)
            {
                operation.clientMove = false;
                operation.move = 2;
            }
    }

    protected override void IosOrAndroidMoveStop()
    {
        // An inactive instance returns only while moving; otherwise it resets the sprite. Only a
        // move flagged clientMove becomes an inertia request.
        if (id != ID && operation.move == 1) return;

        if (recordHit)
        {
            recordHit = false;
        }
        moveBtnBottom.sprite = moveSprites[1];
        if (operation.clientMove)
        {
            operation.move = 2;
            operation.clientMove = false;
        }
    }
}
