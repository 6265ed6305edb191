/*
 * Drives the left-side tower for the local player from Static.Battle.LeftInfo, layering input
 * handling on top of a change-detection display loop. Update forwards keyboard shortcuts to fU and
 * refreshes HP, shield, bullets, energy and the wrath-based absorb button. It then turns pointer
 * input from input into an aim, hold and release sequence that ends in hero.FireReq. Battle state
 * then drives the animations, the tower eases toward its reported height, and the last* fields and
 * lastMouse are stored for the next frame. FixedUpdate derives the angle offset from the
 * RawHeights history, which Start fills with the initial height.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class GamePlayer : Operator
{
  // 属性设置
  #region 攻击控制相关
  /* 蓄力条填充用的图像和游戏物体 */
  private Image acmFill;

  /* 允许开火 */
  private bool fireAble;

  /* 警长第2次攻击是否处于瞄准状态 */
  private bool policeAiming;

  public HeroView heroView;
  public GameObject lackVFX;

  /* Touch VFX List */
  public RectTransform[] touchVFXs;
  private RectTransform touchPoint;
  /// <summary>
  /// touchNum grows by 0.001 per frame while a pointer is down and returns to 0 on release. The
  /// touch visuals appear once it reaches 0.01.
  /// </summary>
  private float touchNum;
  private bool overBtn;
  #endregion

  #region 武士道技能控制
  public Button absorbBtn;
  private Text absorbNum;
  private Image absorbFill;
  private Image absorbSlider;
  private Image absorbCover;
  /* 
  ** Absorb Button Type
  ** 0:> 武士道不可用状态:怒气不满1格
  ** 1:> 武士道可用滑动条状态:怒气多于1格少于3格
  ** 2:> 武士道可用最大状态:怒气满3格
  */
  private int absorbType;
  #endregion

  #region Mouse Control
  /* 输入接口 */
  public MyInput input;
  /* 
  ** During a period of point 
  ** can generate a Start Only On Time
  ** and a start cant stop!
  ** only until mouse-up will stop
  ** that is mean:
  ** StartPoint() can just do once!
  ** and aiming stated also can't end by itself
  **  until fireKey is up.
  */
  private bool aimStart;
  /// <summary>
  /// aiming is cleared at the top of each input pass and set again only while the starting pointer
  /// is still held at a valid position. aimStart true with aiming false on a frame triggers the
  /// fire request.
  /// </summary>
  private bool aiming;
  #endregion

  public RectTransform aimRT;
  /// <summary>
  /// Holds input.fI from when the aim began; -1 means no aim in progress. Only that pointer can
  /// continue the aim.
  /// </summary>
  private int startFinger = -1;
  /// <summary>
  /// startX and widthX map the pointer's x position onto the sensitivity scale shown while aiming.
  /// </summary>
  private float startX;
  private float widthX;
  /// <summary>
  /// showFirst recenters aimRT on the first visible frame of each touch.
  /// </summary>
  private bool showFirst = true;
  #region U

  private void Awake()
  {
    tower = this.gameObject;

    // These lookups depend on the order of children under this object, under accumulate and under
    // absorbBtn.
    heroBox = transform.GetChild(3);
    desBox = transform.GetChild(1);
    towerMask = transform.GetChild(2).GetComponent<SpriteMask>();
    acmFill = accumulate.transform.GetChild(0).GetComponent<Image>();
    fillVFX = accumulate.transform.GetChild(1).GetComponent<ParticleSystem>();
    acmAudio = accumulate.GetComponent<AudioSource>();
    absorbNum = absorbBtn.transform.GetChild(1).GetComponent<Text>();
    absorbSlider = absorbBtn.transform.GetChild(2).GetComponent<Image>();
    absorbFill = absorbSlider.transform.GetChild(0).GetComponent<Image>();
    absorbCover = absorbBtn.transform.GetChild(4).GetComponent<Image>();
    fU = fM.fU;
    left = true;
    acmTime = 0;  
    touchPoint = touchVFXs[0];
    touchNum = 0;
    // With moveSmooth 45 the tower covers 75% of the gap per frame at 60 fps, and snaps to the
    // target on any frame of 1/45 s or longer.
    moveSmooth = 45f;
    // Screen.width is an int, so both are integer divisions: at 1920 pixels, startX is 320 and
    // widthX is 1280.
    startX = Screen.width/6;
    widthX = Screen.width*2/3;
  }



  
  // Use this for initialization
  private void Start()
  {
    Define.BattleInfo bI = Static.Battle.LeftInfo;
    lastHeight = curHeight = bI.Height / 100f;

    /* 玩家平台的窗口范围和等级范围的映射 */
    tower.transform.position = new Vector3(-9.5f, curHeight, 0f);
    lastHP = bI.Current.HP;
    lastShield = 0;
    lastIndex = 0;
    lastState = RoleState.Idle;
    lastEnergy = 10;
    lastBulNum = bI.Current.Bullet;

    // Filling the history with the starting height means FixedUpdate's first lookbacks compare
    // against a real height instead of unset entries.
    for (int i = 0; i < RawHeights.Length; i++)
    {
      RawHeights[i] = bI.RawHeight;
    }
    // absorbFill's parent is absorbSlider, so this hides the slider. absorbType 2 records that
    // hidden state for the first Update to compare against.
    absorbFill.transform.parent.gameObject.SetActive(false);
    absorbType = 2;

    hero = group[0];
  }

  // Update is called once per frame
  void Update()
  {
    if (over)
    {
      return;
    }
    // Z, X and C act as the move, skill and absorb buttons by calling the same fU handlers.
    if (Input.GetKeyDown(KeyCode.Z))
      fU.MoveBtnDown();
    else if (Input.GetKeyUp(KeyCode.Z))
      fU.MoveBtnUp();

    if (Input.GetKeyUp(KeyCode.X))
      fU.SkillBtnUp();

    if (Input.GetKeyUp(KeyCode.C))
      fU.AbsorbBtnUp();

    /* Player Info */
    Define.BattleInfo bI = Static.Battle.LeftInfo;
    if (bI == null)
    {
      Debug.LogError("playerInfo is null");
      fM.fU.warnInfo.text = "playerInfo is null";
      return;
    }

    /* Hero(就是英雄而不是角色) Index  */
    int crtIndex = bI.currenthero;
    if (crtIndex != lastIndex)
    {
      SwitchHero(crtIndex, false);
    }
    hero = group[crtIndex];

    // A dead current hero skips the rest of the frame, including input, state handling and the
    // last* stores.
    if (hero.died)
      return;
    if(Input.GetKeyDown(KeyCode.R))
    {
      // R moves the tower with TowerSurprise to a random y between 5 and 1 units below its
      // position rounded to two decimals. For example, y 3.456 becomes 3.46, giving a target from
      // -1.54 up to 2.46.
      float curPos = Mathf.Round(transform.position.y * 100) / 100f;
      float tarPos = UnityEngine.Random.Range(curPos - 5, curPos - 1);
        print($"RRR : bY:{tarPos}");
      TowerSurprise(tarPos);
    }
    if (Input.GetKeyDown(KeyCode.T))
    {
      // T builds a three-second Weak state for this side through CreateHeroState and fills in its
      // fields directly.
      State_ state = CreateHeroState(HeroState.Weak, 1, 0);
      state.fM = fM;
      state.id = 1;
      state.lv = 1;
      state.state = HeroState.Weak;
      state.left = true;
      state.start = XTime.Now;
      state.lifetime = 3f;
    }
    /* HP */
    int crtHP = bI.Current.HP;
    if (crtIndex == lastIndex)
    {
      if (crtHP != lastHP)
      {
        int maxHp = bI.Current.MaxHP;
        fU.ShowHP(maxHp, crtHP,left);
      }
    }
    else
    {
      int maxHp = bI.Current.MaxHP;
      fU.ShowHP(maxHp, crtHP, left, swch: true);
    }

    /* Shield */
    int crtShield = bI.Current.Shield.TotalShield;
    if (crtIndex == lastIndex)
    {
      if (crtShield != lastShield)
      {
        int maxHp = bI.Current.MaxHP;
        fU.ShowShield(maxHp, crtShield, left);
      }
    }
    else
    {
      int maxHp = bI.Current.MaxHP;
      fU.ShowShield(maxHp, crtShield, left);
    }

    /* Show NumText */
    if (crtIndex == lastIndex && crtHP != lastHP)
    {
      var val = crtHP - lastHP;
      if (val > 0)
      {
        fU.ShowNumText(transform.position, "+" + val, Color.green, left);
        ShowCure();
      }
      else
        fU.ShowNumText(transform.position, "" + val, Color.red, left);
    }
    if (crtIndex == lastIndex && crtShield != lastShield)
    {
      var val = crtShield - lastShield;
      if (val > 0)
        fU.ShowNumText(transform.position + new Vector3(0, 0.5f, 0), 
                                      "+" + val, new Color(1f, 1f, 1f), left);
      else
        fU.ShowNumText(
            transform.position + new Vector3(0, 0.5f, 0), "" + val,
            new Color(0.4f, 0.4f, 0.4f), left);
    }

    /* 子弹数量 */
    int maxChance = (int)bI.Current.MaxBullet.GetValue();
    int curBulNum = bI.Current.Bullet;
    
    if (crtIndex == lastIndex)
    {      
      if (curBulNum != lastBulNum)
      {
        if (hero.role == Role.Police)
        {
          SetBulletIcons(maxChance / 3, curBulNum / 3);
        }
        else
        {
          SetBulletIcons(maxChance, curBulNum);
        }
        lastBulNum = curBulNum;
      }
    }
    else
    {
      if(hero.role == Role.Police)
      {
        SetBulletIcons(maxChance / 3, curBulNum / 3);
      }
      else
      {
        SetBulletIcons(maxChance, curBulNum);
      }
    }

    /* Energy */
    curEnergy = bI.Energy;
    if (curEnergy != lastEnergy)
    {
      fU.ShowEnergy(left, lastEnergy, curEnergy);
      lastEnergy = curEnergy;
    }

    // lackVFX stays on while energy is below the current hero's skillAmount. SetActive is called
    // every frame either way.
    bool lackChange = curEnergy<hero.skillAmount;
    if (lackChange)
    {
      lackVFX.SetActive(true);
    }
    else
    {
      lackVFX.SetActive(false);
    }


    /* AbsorbSystem */
    int wrath = bI.Wrath;
    // Wrath is counted in hundreds. 250 shows "2" with a factor of 0.5. An exact multiple such as
    // 200 leaves remainder 0, which becomes a full factor of 1; only 0 itself stays empty.
    absorbNum.text = (wrath / 100).ToString();
    float absorbFactor = (float)(wrath % 100) / (float)100;
    if (absorbFactor == 0)
    {
      if (wrath == 0)
        absorbFactor = 0f;
      else
        absorbFactor = 1;
    }

    // Up to 100 the slider is hidden and the cover shrinks as wrath builds: 40 gives cover 0.6,
    // and 100 gives factor 1 and cover 0.
    if (wrath <= 100)
    {
      if (absorbType != 0)
      {
        absorbType = 0;
        if (absorbSlider.gameObject.activeSelf)
          absorbSlider.gameObject.SetActive(false);
      }
      absorbCover.fillAmount = 1f-absorbFactor;
    }
    else if (wrath < 300)
    {
      // From 101 to 299 the slider is shown with the current charge's progress. The cover is
      // cleared only when this range is entered.
      if (absorbType != 1)
      {
        absorbType = 1;
        if (!absorbSlider.gameObject.activeSelf)
          absorbSlider.gameObject.SetActive(true);
        absorbCover.fillAmount = 0f;
      }
      absorbFill.fillAmount = absorbFactor;
    }
    else if (wrath == 300)
    {
      // At exactly 300 the slider hides again. Values above 300 match no branch and leave the
      // button unchanged.
      if (absorbType != 2)
      {
        absorbType = 2;
        if (absorbSlider.gameObject.activeSelf)
          absorbSlider.gameObject.SetActive(false);
      }
    }

    /* Reloading vfx */
    if (hero.P == 0 && curBulNum == 0)
    {
      if (!reloadVFX.activeSelf)
        reloadVFX.SetActive(true);
    }
    else
    {
      if (reloadVFX.activeSelf)
        reloadVFX.SetActive(false);
    }
    /* Shadow */
    if (iSshadowing) hero.ShowShadow();

    // Input is processed only while able is set; otherwise the aim fields keep their values.
    if (able)
    {
      lengthFactor = bI.Current.Params.AimLineLenth.GetValue();
      // Firing needs at least one bullet and fireKey held. fireAble also picks the touch marker
      // colour in ShowTouch.
      fireAble = curBulNum == 0 || !fireKey  ? false : true;
      int fi = input.fI;
      aiming = false;
      // An input.fI above -1 means a pointer is down.
      if (fi > -1)
      {
        if (!aimStart && !aiming)
        {
          if (fireAble)
          {
            // A hero.P of 0 starts a normal first attack. A P of 1 is reported as an error: the
            // hero is reset to Idle and the aim starts anyway.
            if (hero.P == 0)
            {
              /* 从0开始第1次攻击 */
              hero.AimStartLocal(input.PointPostion());
              aimStart = true;
              aiming = true;
              startFinger = input.fI;
            }
            else if (hero.P == 1)
            {
              // 信号状态出错,必须保证第1次攻击已完成
              hero.FireReset();
              hero.NetPlay(Clip.Idle);
              hero.AimStartLocal(input.PointPostion());
              aimStart = true;
              aiming = true;
              startFinger = input.fI;
              fM.fU.errorInfo.text = "Aiming Start Error";
              Debug.LogError("Aiming Start Error");
            }
          }
        }
         /* 瞄准状态 */
        else if (aimStart && fi==startFinger)
        {
          // Only the pointer that began the aim can continue it; a different finger leaves aiming
          // false, which releases the shot below.
          Vector3 pointPos = input.PointPostion();
          // (-1,-1,-1) marks a missing pointer position. If it appears this frame or last frame,
          // aiming stays false and the shot is released.
          if (pointPos == new Vector3(-1, -1, -1) || lastMouse == new Vector3(-1, -1, -1))
          {
            aiming = false;
          }
          else
          {
            aiming = true;
            // Aim movement and the gauges wait until acmTime reaches 0.1, but acmTime keeps
            // growing in the meantime.
            if (acmTime >= 0.1f)
            {
              Vector3 tarMove = input.PointPostion()-lastMouse;
              hero.AimingLocal(tarMove);
              if (hero.accumulated)
              {
                if (!accumulate.gameObject.activeSelf)
                  accumulate.gameObject.SetActive(true);
                // The charge gauge follows the pointer, offset 60 left and 150 up.
                accumulate.rectTransform.anchoredPosition3D = 
                                          input.PointPostion() + 
                                          new Vector3(-60, 150, 0);
                acmFill.fillAmount = GetAcmFill(acmTime, 
                                                hero.acmTimes[1],
                                                hero.acmTimes[2]);
              }
              
              // set sensitive
              if (!sensitive.gameObject.activeSelf)
                sensitive.gameObject.SetActive(true);
              float alpha = 0f;
              if (input.PointPostion().x >= startX)
              {
                // With startX 320 and widthX 1280, x 960 gives alpha 0.5 and txt 1.75. Left of
                // startX, alpha stays 0 and txt is 3; past the right end alpha clamps at 1 and txt
                // is 0.5.
                alpha = (input.PointPostion().x - startX) / widthX;

              }
              
              if (alpha > 1) alpha = 1;
              float txt = 3 - 2.5f * alpha;
              sensitive.Showing(txt);
            }
            float tarStorageTime = bI.Current.Params.StorageParam.GetValue();
            // acmTime grows by 1/StorageParam per second, so StorageParam 2 takes two seconds to
            // add 1. For heroes with accumulated set, it is capped at acmTimes[2].
            acmTime += Time.deltaTime/tarStorageTime;
            if (hero.accumulated && 
                acmTime > hero.acmTimes[2])
            {
              acmTime = hero.acmTimes[2];
            }
          }
        }
      }
      // Lifting the finger, switching finger or losing the position all leave aiming false while
      // aimStart is true. That sends FireReq once and clears the aim.
      if (aimStart && !aiming) // 开火状态
      {
        hero.FireReq();
        aimStart = false;
        aiming = false;
        startFinger = -1;
      }
      // ShowTouch runs after the fire decision, so it uses this frame's fireAble.
      ShowTouch();
    }

    /* State Controll */
    RoleState crtState = bI.state.Current;
    bool inSkill = bI.state.InSkill;
    if (crtIndex == lastIndex)
    {
      if (inSkill != lastInSkill)
      {
        if (inSkill)
          hero.Skill();
        else
          hero.SkillEnd();

        lastInSkill = inSkill;
      }
    }

    // During Firing, Police aims locally. On entry it starts the skill; with P 1 it sets
    // policeAiming, otherwise it begins aiming from the current pointer.
    if (hero.role == Role.Police)
    {
      if (crtState == RoleState.Firing)
      {
        if (lastState != RoleState.Firing)
        {
          hero.Skill();
          if (hero.P == 1)
          {
            policeAiming = true;
          }
          else
          {
            policeAiming = false;
            print("polic skill start point pos:" + input.PointPostion());
            hero.AimStartLocal(input.PointPostion());
          }
        }
        else if (lastState == RoleState.Firing)
        {
          // With policeAiming, each frame passes the pointer delta since last frame, or the marker
          // vector when either position is missing. Without it, the marker vector is always
          // passed.
          if (policeAiming)
          {
            Vector3 curPoint = input.PointPostion();
            if (curPoint == new Vector3(-1, -1, -1))
            {
              policeAiming = true;
              hero.AimingLocal(new Vector3(-1, -1, -1));
            }
            else
            {
              Vector3 mouseMove;
              if (lastMouse == new Vector3(-1, -1, -1))
                mouseMove = new Vector3(-1, -1, -1);
              else
                mouseMove = input.PointPostion() - lastMouse;
              hero.AimingLocal(mouseMove);
            }
          }
          else
          {
            hero.AimingLocal(new Vector3(-1, -1, -1));
          }
        }
      }
      else if (lastState == RoleState.Firing)
      {
        hero.FireReset();
        hero.SkillEnd();

      }
    }
    switch (crtState)
    {
      case RoleState.Idle:
        break;

      case RoleState.Aimming:
        // Aimming needs nothing here because local input drives aiming above.
        break;

      case RoleState.BeforeShake:
        break;

      case RoleState.Firing:
        /* 黑人的技能攻击是特殊子弹，和子弹攻击的使用状态相同 */
        if (hero.role == Role.Blackman)
          hero.BeforeFire();
        break;

      case RoleState.AfterShake:
        // Fire runs once per distinct StartTime; on this side Fire comes before FireReset.
        if (lastStartTime != bI.state.StartTime)
        {
          if(hero.role==Role.Police)
          {
            if(lastState != RoleState.Firing)
            {
              hero.Fire();
              hero.FireReset();
            }
          }
          else
          {
            hero.Fire();
            hero.FireReset();
          }
        }
        break;

      case RoleState.Reloading:
        if (lastStartTime != bI.state.StartTime)
          hero.Reload();
        break;

      case RoleState.Recovering:
        if (lastStartTime != bI.state.StartTime)
          hero.Hit();
        break;

      case RoleState.Switching:
        break;

      case RoleState.Dying:
        /* Play Death Animation */
        if (lastState != RoleState.Dying)
        {
          // Both branches call OnDeath. The HP check picks which text and log level get the
          // report.
          if (bI.Current.HP <= 0)
          {
            group[bI.currenthero].OnDeath();
            fU.dieInfo.text = "Player Dying: group index:" + bI.currenthero
                                   + " role:" + bI.Current.type;
            Debug.Log("Player Dying: gI:" + bI.currenthero
                                   + " role:" + bI.Current.type);
          }
          else
          {
            group[bI.currenthero].OnDeath();
            fU.errorInfo.text = "Player Dying Error: gI:" + bI.currenthero
                                           + " role:" + bI.Current.type
                                           + " hP:" + bI.Current.HP;
            Debug.LogError("Player Dying Error: gI:" + bI.currenthero
                                         + " role:" + bI.Current.type
                                         + " hP:" + bI.Current.HP);
          }
        }
        break;

      case RoleState.Dead:
        // As with Dying then Dead: over is set on the second consecutive Dead frame.
        if (lastState != RoleState.Dying)
        {
          over = true;
          Debug.Log("GamePlayer is over");
        }
        break;
    }

    /* Tower Height */
    float tarHeight = (float)bI.Height / 100f
                      ;
    curHeight = Mathf.Lerp(curHeight,
                            tarHeight,
                            moveSmooth*Time.deltaTime);

    tower.transform.position = new Vector3(-9.5f, curHeight, 0f);
    if (curHeight != lastHeight)
    {
      if(!towerAudio.isPlaying)
        towerAudio.Play();
    }
    else
    {
      if(towerAudio.isPlaying)
        towerAudio.Stop();
    }

    // The move icon changes only when IsMovingUp flips.
    bool curMvUp = bI.tower.IsMovingUp(bI.StartTime);
    if(curMvUp != lastUp)
    {
      fU.SetMoveIcon(curMvUp);
      lastUp = curMvUp;
    }

    /* Last */
    lastHP = crtHP;
    lastShield = crtShield;
    lastIndex = crtIndex;
    lastHeight = curHeight;
    // lastMouse holds this frame's pointer position, so the next frame's aim delta is the movement
    // between frames. It may be the (-1,-1,-1) marker.
    lastMouse = input.PointPostion();
    lastState = crtState;
    lastStartTime = bI.state.StartTime;

    /* Test Information */
    try
    {
      fM.fU.fingerInfo.text = "finger index:" + input.fI;
      fM.fU.groupInfo.text = "group index:" + bI.currenthero;
      fM.fU.animatorInfo.text = "animator:" + bI.state.Current
                + " StateLifeTime:" + bI.state.StateLifeTime;
      fM.fU.hpInfo.text = "HP:" + bI.Current.HP;
      fM.fU.towerInfo.text = "tower height:" + bI.Height / 100f;
      fM.fU.skillInfo.text = "in skill:" + bI.state.InSkill;
      fM.fU.bulNumInfo.text = " curBulNum:" + bI.Current.Bullet
                                 + " lastBulNum:" + lastBulNum
                                 + " maxBulNum" + maxChance;
      fM.fU.pInfo.text = "P:" + hero.P;
      fM.fU.skillKeyInfo.text = "skillKey:"
                                 + group[0].skillKey + " | "
                                 + group[1].skillKey + " | "
                                 + group[2].skillKey;
    }
    catch (Exception e)
    {
      fM.fU.fingerInfo.text = "finger index:";
      fM.fU.groupInfo.text = "group index:";
      fM.fU.animatorInfo.text = "animator:";
      fM.fU.hpInfo.text = "HP:";
      fM.fU.towerInfo.text = "tower height:";
      fM.fU.skillInfo.text = "skilling:";
      fM.fU.bulNumInfo.text = " curBulNum:";
      fM.fU.pInfo.text = "P:";
      fM.fU.skillKeyInfo.text = "skillKey:";
      fM.fU.errorInfo.text = "测试信息输出出错";
      Debug.LogError(e.Message);
    }
  }
  #endregion

  /// <summary>
  /// Same lookback as the right side but on LeftInfo, and offsets below 0.6 are dropped instead of
  /// 0.1.
  /// </summary>
  private void FixedUpdate()
  {
    /* Angle Offset */
    HeroBase eHero = group[gI];
    Define.BattleInfo pBI = Static.Battle.LeftInfo;
    RawHeights[hI] = pBI.RawHeight;
    Define.Shero id = pBI.herolist[gI];
    float recoverTime = id.Robust.RecoverTime.GetValue();
    // A RecoverTime of 0.3 with 0.02 fixed steps gives distId 15. With hI at 4, tarId is -11 and
    // wraps to Length − 11.
    int distId = (int)Mathf.Ceil((recoverTime / Time.deltaTime));
    int tarId = hI - distId;
    if (tarId < 0)
      tarId += RawHeights.Length;
    if (tarId >= RawHeights.Length)
    {
      Debug.Log("Player RawHeight Index is out of range!");
      fM.fU.warnInfo.text = "Player RawHeight Index is out of range!";
      return;
    }
    try
    {
      int tarHeight = RawHeights[tarId];
      int angleHeight = pBI.RawHeight - tarHeight;
      if (angleHeight < 0)
        angleHeight = -angleHeight;
      HeroType type = (HeroType)Enum.Parse(typeof(HeroType), eHero.role.ToString());
      float angleOffset = id.Robust.AngleofDis(angleHeight, type);
      if(angleOffset < 0.6f)
        angleOffset = 0;
      eHero.curAngleOffset = angleOffset / 2f;
      hI++;
      if (hI >= RawHeights.Length)
        hI = 0;
    }
    catch (Exception e)
    {
      Debug.Log(e.Message);
      fM.fU.errorInfo.text = "计算角度出现错误！";
      return;
    }
  }

  #region CustonMethod
  /*
    * AimingRestart
    * 重设攻击前的状态参数，目前接口不支持赋值参数，需要使用时调用
    */
  #region 重设相关
  /// <summary>
  /// 重设攻击前的状态参数，目前接口不支持赋值参数，需要使用时调用
  /// </summary>
  public override void AimingRestart()
  {
    // Clears the charge time and both aim flags, so the next press starts a new aim from zero.
    acmTime = 0;
    aimStart = false;
    aiming = false;
    
  }

  /// <summary>
  /// 计算获取当前蓄力值(单位百分比)
  /// Hand 特殊第3段蓄力和其他的100蓄力都是1倍速度
  /// </summary>
  public float GetAcmFill(float time, float stage1, float stage2)
  {
    // Below stage1 the result grows linearly up to 0.5. Between the stages it is 0.5 plus (time −
    // stage1)/stage2, and from stage2 on it is 1. With stage1 1 and stage2 2: time 0.5 gives 0.25,
    // 1.5 gives 0.75, and 2 gives 1.
    float result = 0;
    if (time >= stage2)
    {
      result = 1;
    }
    else if (time >= stage1)
    {
      result = (time - stage1) / (float)stage2+0.5f;
    }
    else
    {
      result = (time / (float)stage1) * 0.5f;
    }
    return result;
  }
  #endregion
 
  #region touch
  /// <summary>
  /// Moves the touch marker to the pointer and slides aimRT sideways by the pointer's x movement
  /// since last frame, clamped to ±300 and recentred at each new touch.
  /// </summary>
  public void ShowTouch()
  {
    int Fi = input.fI;
    if (Fi > -1)
    {
      if (touchNum>=0.01f)
      {
        if (fireAble)
          ChangeTouch(true);
        else
          ChangeTouch(false);
        if (showFirst)
        {
          showFirst = false;
          aimRT.anchoredPosition = new Vector2(0, 0);
        }
        touchPoint.anchoredPosition3D = input.PointPostion();
        float xMove = input.PointPostion().x - lastMouse.x;
        float tarX = aimRT.anchoredPosition.x + xMove;
        if (tarX < -300)
          tarX = -300;
        else if (tarX > 300)
          tarX = 300;
        aimRT.anchoredPosition = new Vector2(tarX, 0);
      }
      // The count advances per frame, not per second, so the roughly ten-frame delay before the
      // marker shows depends on frame rate.
      touchNum+=0.001f;
    }
    else
    {
      touchNum = 0;
      // On release the marker is parked at world position (-200,-200).
      touchPoint.gameObject.transform.position = new Vector3(-200, -200, 0);
      showFirst = true;
    }
  }

  /// <summary>
  /// Swaps the active marker between touchVFXs[0] for normal and touchVFXs[1] for no-fire,
  /// recognised by the names BlueTouch and RedTouch. The other marker is parked at (-100,-100).
  /// </summary>
  public void ChangeTouch(bool normal)
  {
    if(normal)
    {
      if (touchPoint.name != "BlueTouch")
      {
        touchPoint = touchVFXs[0];
        touchPoint.anchoredPosition3D = input.PointPostion();
        touchVFXs[1].anchoredPosition3D = new Vector3(-100,-100,0);
      }
    }
    else
    {
      if (touchPoint.name != "RedTouch")
      {
        touchPoint = touchVFXs[1];
        touchPoint.anchoredPosition3D = input.PointPostion();
        touchVFXs[0].anchoredPosition3D = new Vector3(-100, -100, 0);
      }
    }
  }
  #endregion

  public Vector2 GetJoint(Vector2 A, Vector2 Av, Vector2 B, Vector2 Bv)
  {
    // Intersects the line through A with direction Av and the line through B with direction Bv
    // using 2D cross products. For A (0,0), Av (1,0), B (2,-1), Bv (0,1): AB is (-2,1), t is -1/-1
    // = 1, and the result is (2,0). Parallel directions make the divisor 0.
    Vector2 AB = A - B;
    float t = (Av.y * AB.x - Av.x * AB.y) / (Av.y * Bv.x - Bv.y * Av.x);
    return B + t * Bv;
  }
  #endregion
}
