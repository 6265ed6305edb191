/*
 * Implements the locally controlled tower on top of MoveBehaviour. SetInitPosition builds the
 * side's Operation, instantiates a hero prefab with a PlayerShoot for each hero type and activates
 * only the first, then OnStart sets the bounds, the energy and a random starting height before the
 * ready delay begins. A press on the touch move button starts held movement, and lifting the
 * finger turns it into a glide. Heroes switch by command or on death through the base coroutines,
 * with playerShoot kept in step afterwards. When the last hero falls, the scene name decides
 * between a group result and fireworks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


public class PlayerController : MoveBehaviour
{

    UiController uiController; //用于获取ui或控制其显示
    bool lastKey = false, keyD = false, keyU = false;
    [HideInInspector]
    public PlayerShoot playerShoot;

    public bool isMoveUse = true;

    private void Start()
    {
        uiController = UiController.Instance;
        // The left side always wires the touch buttons and the skill button; the right side does
        // so only for a local player in the "daytime_nobody" scene.
        if (operation.isLeft)
        {

            UiController.Instance.leftMoveButton.AddDownListen(IosOrAndroidMove, false, true);
            UiController.Instance.leftMoveButton.AddExitListen(IosOrAndroidMoveStop, true);
            uiController.LeftSkillBtn.AddListener(OnHeroSkillBtnClick);

        }
        else
        {
            if (GameController.Instance.currentScene == "daytime_nobody" && isPlayer)
            {
                UiController.Instance.rightMoveButton.AddDownListen(IosOrAndroidMove, false, true);
                UiController.Instance.rightMoveButton.AddExitListen(IosOrAndroidMoveStop, true);
                uiController.RightSkillBtn.AddListener(OnHeroSkillBtnClick);

            }
        }
    }
    // 初始化设置
    protected override void OnStart(ShootBehaviour sb)
    {
        // The base runs first so the skill button and winPosY are set; energy is then filled
        // through the property setter.
        base.OnStart(sb);

        Mytransform = transform;
        maxHeigh = sb.playerProperty.TowerMax;
        minHeigh = sb.playerProperty.TowerMin;
        moveEnergyNum = sb.playerProperty.MoveEnegy;
        currentMoveEnergy = moveEnergyNum;
        audioSource = GetComponent<AudioSource>();

        // 初始化高度
        height = Random.Range(minHeigh, maxHeigh);

        Vector3 v3 = transform.position;
        v3.y = height;
        transform.position = v3;
        //初始化状态
        canNotHit = true;
        shootBehaviourEnabled = false;
        // 清除移动操作
        operation.move = (int)PlayerMove.None;
        operation.clientMove = false;

        // Tuning is copied from the first hero, the one passed in.
        ReStart(sb);
    }

    // 设置初始位置
    public override void SetInitPosition(IHeroType[] hero, Transform energyPos, float energySpacing, bool isLeft, Talent[][] talents)
    {
        //加入,塔移动控制
        isPlayer = true;
        if (isLeft)
        {
            operation = new Operation(KeyCode.LeftControl, KeyCode.J, KeyCode.K, isLeft);
            playerOperationPanel = UiController.Instance.leftPlayerOperation;
            Debug.Log(playerOperationPanel);
            playerOperationPanel.Init(this);
        }
        else
        {
            operation = new Operation(KeyCode.RightControl, KeyCode.RightArrow, KeyCode.LeftArrow, isLeft);
            playerOperationPanel = UiController.Instance.rightPlayerOperation;
            // In a networked match the right side is the remote player and takes no local input;
            // the scene has no right-hand aim panel or skill button for it.
            if (GameController.Instance.currentScene == "networking")
            {
                isPlayer = false;
            }
            else
            {
                playerOperationPanel.Init(this);
            }

        }
        heroNum = hero.Length;
        for (int i = 0; i < heroNum; i++)
        {
            // The hero type name is captured to set the skill icon for slot 0.
            string s = hero[i].GetHero().HeroType.ToString();

            // Each prefab is loaded from Resources by the hero's URL; talents[i] is indexed per
            // hero, so talents needs at least hero.Length entries.
            PlayerShoot playerShoot = ((GameObject)Instantiate(Resources.Load(hero[i].GetHero().URL))).AddComponent<PlayerShoot>();
            playerShoot.Init(transform, hero[i], operation, i, talents[i]);
            heroList.Add(playerShoot);
            // Only slot 0 stays active and enabled; the other heroes wait hidden until a switch.
            if (i > 0)
            {
                playerShoot.gameObject.SetActive(false);
                playerShoot.enabled = false;
            }
            else
            {
                SkillBtn sb = operation.isLeft ? UiController.Instance.LeftSkillBtn : UiController.Instance.RightSkillBtn;
                if (sb != null)
                    sb.SetSkillIcon(s);
            }
        }
        // nt counts the living heroes: ExChangeHeroByDie decrements it and Resurgence restores it.
        nt = hero.Length;
        playerShoot = (PlayerShoot)heroList[0];
        currentHeroIndex = 0;
        lastHeroIndex = currentHeroIndex;
        shootBehaviour = heroList[0];

        OnStart(shootBehaviour);
        //初始化能量点
        Singleton<TalouEnergyManager>.Instance.CreateTalouEnergy(isLeft ? UiController.Instance.leftEneryPos : UiController.Instance.rightEneryPos, moveEnergyNum, energySpacing, isLeft);
        StartCoroutine(WaitReadyFire());

    }

    private void OnHeroSkillBtnClick()
    {
        if (shootBehaviour.IsTriggerSkill())
            shootBehaviour.OnHeroSkillBtnClick();
    }
    public void OnExChangeHeroClick()
    {
    }
    #region 切换英雄
    public override void ExChangeHeroByCommand(int index)
    {
        // Rejects the swap, with a sound, if fewer than two heroes live, the current hero cannot
        // switch, energy is short, the slot is locked, the target is dead, or the target is
        // already current.
        if (nt <= 1 || !shootBehaviour.isExChangeEnable || currentMoveEnergy < exChangeConsume || isExChangeDown[index] || heroList[index].isDie || currentHeroIndex == index)
        {
            SoundManager.instance.Play("noBtn01");
            return;
        }
        // Locks this slot until ExChangeHeroCDFinish(index) is called.
        isExChangeDown[index] = true;
        if (switchBtn != null)
        {
            switchBtn.SetSelectBtn(index);
        }
        StartCoroutine(OnExChangeHero(index));
        StatisticsExChangeHeroCD(index);
    }
    IEnumerator OnExChangeHero(int index)
    {


        yield return ExChangeHero(index);
        // The cast holds because SetInitPosition only ever adds PlayerShoot instances to heroList.
        playerShoot = (PlayerShoot)shootBehaviour;
    }
    void TempDead3v3(bool isEnabled)
    {
        // With the flag on, a single death counts as the whole team falling.
        if (isEnabled)
        {

            nt = 0;
        }
    }
    /// <summary>
    /// 死后切换英雄
    /// </summary>
    public override void ExChangeHeroByDie()
    {
        nt--;
        TempDead3v3(isDead3v3Enabled);
        // While heroes remain, the dead slot is marked on the switch button and the auto-switch
        // starts.
        if (nt > 0)
        {
            if (switchBtn != null)
            {
                switchBtn.SetBtnDieState(currentHeroIndex);
            }
            StartCoroutine(OnExChangeHeroByDie());
        }
        else
        {
            if (GameController.Instance.currentScene == "Reward")
            {
            }
            else if (GameController.Instance.currentScene == "daytime_nobody" || GameController.Instance.currentScene == "networking")
            {
                //设置能量不在增加
                isDeadAll = true;

            }
            //烟花
            if (GameController.Instance.currentScene == "networking")
            {
                // In a networked match the group result is shown; in "daytime_nobody" fireworks
                // play and then lead to that scene.
                ResultManager.Instance.GroupResultShow(operation.isLeft);
            }
            else if (GameController.Instance.currentScene == "daytime_nobody")
            {
                PlayFireworks("daytime_nobody");
            }
            print("全部阵亡");
        }
    }
    IEnumerator OnExChangeHeroByDie()
    {
        // The automatic switch waits two seconds before swapping.
        yield return ExChangeHero(2f, 0);
        playerShoot = (PlayerShoot)shootBehaviour;
    }
    #endregion
    #region 复活
    public override void Resurgence()
    {
        // Restores the full count and revives every hero, then makes slot 0 current again.
        nt = heroList.Count;
        for (int i = 0; i < heroList.Count; i++)
        {
            heroList[i].enabled = true;
            heroList[i].Resurgence();
        }
        heroList[0].Reset();
        shootBehaviour = heroList[0];
        playerShoot = (PlayerShoot)heroList[0];
    }
    #endregion
    /// <summary>
    /// 恢复状态
    /// </summary>
    public void RecoverState()
    {
        // RecoverMoveEnergy caps the result at moveEnergyNum; only living heroes get their
        // magazines refilled.
        RecoverMoveEnergy(moveEnergyNum);
        foreach (var shooter in heroList)
        {

            if (shooter.isDie)
                continue;
            shooter.currentBulletNum = shooter.bulletCapacity;
            if (shooter.uiDisplay != null)
                shooter.uiDisplay.SetBulletNum();


        }
    }

    #region ios或安卓设备上使用的方法
    protected override void IosOrAndroidMove()
    {
        base.IosOrAndroidMove();
        // A hero below zero HP cannot start or stop movement.
        if (shootBehaviour.currnetHp < 0)
            return;

        if (isMoveEnabled)
        {
            // No toggle happens while a hit is latched; lifting the finger clears the latch.
            if (!recordHit && !isHit)
            {
                //当开关打开时，开始持续消耗能量
                if (currentMoveEnergy >= consumeEnergyOnce && operation.move != (int)PlayerMove.Up_Down)
                {
                    operation.clientMove = true;
                    operation.move = (int)PlayerMove.Up_Down;
                }
                else if (currentMoveEnergy < consumeEnergyOnce && operation.move == (int)PlayerMove.Up_Down)
                {
                    operation.clientMove = false;
                    operation.move = (int)PlayerMove.Down_Up;
                }
            }
        }

    }
	
	
    protected override void IosOrAndroidMoveStop()
    {
        base.IosOrAndroidMoveStop();

        if (recordHit)
        {

            recordHit = false;
        }
        // Only movement started by this button is released here, turning it into a glide.
        if (operation.clientMove)
        {
            operation.move = (int)PlayerMove.Down_Up;
            operation.clientMove = false;

        }

    }

    #endregion
}
