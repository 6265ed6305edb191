/*
 * Mirrors the right-side combatant from Static.Battle.RightInfo onto its tower each frame, with no
 * local input. Update compares each value in the battle info against the last* fields kept from
 * the previous frame. It calls the fU display methods or the hero animation methods only when a
 * value changed, then stores the new values at the end of the frame. FixedUpdate runs on its own
 * schedule: it records RawHeight into the RawHeights ring buffer and turns the height change over
 * the hero's recovery time into curAngleOffset. Start must run before Update so that the last*
 * baselines and hero exist.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class GameEnemy : Operator
{
  // 函数
  /// <summary>
  /// 初始化
  /// </summary>
  private void Awake()
  {
    // The lookups below rely on the order of the children under this object.
    tower = this.gameObject;
    heroBox = transform.GetChild(3);
    desBox = transform.GetChild(1);
    towerMask = transform.GetChild(2).GetComponent<SpriteMask>();
    fU = fM.fU;
    left = false;
    acmTime = 0;
  }

  private void Start()
  {
    Define.BattleInfo bI = Static.Battle.RightInfo;
    // Height is stored scaled by 100, so a Height of 350 puts the tower at y 3.5. Setting
    // lastHeight to the same value keeps the tower audio silent on the first frame.
    lastHeight = curHeight = bI.Height / 100f;
    tower.transform.position = new Vector3(9.5f, curHeight, 0f);
    lastHP = bI.Current.HP;
    lastShield = 0;
    lastIndex = 0;
    lastState = RoleState.Idle;
    // Because lastEnergy starts at 10, the first frame animates energy only if the battle reports
    // a value other than 10.
    lastEnergy = 10;
    lastBulNum = bI.Current.Bullet;

    hero = group[0];
  }

  // Update is called once per frame
  void Update()
  {
    // Once the Dead case sets over, this tower gets no further updates.
    if (over)
    {
      return;
    }
    
    /* Enemy Info */
    Define.BattleInfo bI = Static.Battle.RightInfo;
    if(bI == null)
    {
      Debug.LogError("enemyInfo is null");
      fM.fU.warnEInfo.text = "playerInfo is null";
      return;
    }
    /* Hero(就是英雄而不是角色) Index  */
    int crtIndex = bI.currenthero;
    // A change of index calls SwitchHero once. The HP, shield and bullet blocks below then redraw
    // for the new hero, because crtIndex still differs from lastIndex until the end of the frame.
    if (crtIndex != lastIndex)
    {
      SwitchHero(crtIndex, false);
    }
    hero = group[crtIndex];

    /* HP */
    int crtHP = bI.Current.HP;
    if (crtIndex == lastIndex)
    {
      if (crtHP != lastHP)
      {
        int maxHp = bI.Current.MaxHP;
        fU.ShowHP(maxHp, crtHP, left);
      }
    }
    else
    {
      int maxHp = bI.Current.MaxHP;
      // After a switch the bar is redrawn with swch set, and no number popup appears, since the
      // popup blocks need an unchanged index.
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
      if (val>0)
      {
        fU.ShowNumText(transform.position, "+" + val, Color.green, left);
        ShowCure();
      }
      else
        fU.ShowNumText(transform.position, "-" + -val, Color.red, left);
    }
    if (crtIndex == lastIndex && crtShield != lastShield)
    {
      var val = crtShield - lastShield;
      // Shield popups sit 0.5 units above the HP popups: gains are white and losses gray.
      if (val > 0)
        fU.ShowNumText(transform.position + new Vector3(0,0.5f,0), "+" + val, 
                                      new Color(1f, 1f, 1f), left);
      else
        fU.ShowNumText(
            transform.position + new Vector3(0, 0.5f, 0), "-" + -val,
            new Color(0.4f, 0.4f, 0.4f), left);
    }

    /* 子弹数量 */
    int maxChance = (int)bI.Current.MaxBullet.GetValue();
    int curBulNum = bI.Current.Bullet;

    if (crtIndex == lastIndex)
    {
      if (curBulNum != lastBulNum)
      {
        if(hero.role == Role.Police)
        {
          // Police counts bullets in groups of three. With integer division, a MaxBullet of 9 with
          // 7 left draws 3 slots, 2 of them filled.
          SetBulletIcons(maxChance / 3, curBulNum / 3);
        }
        else
        {
          SetBulletIcons(maxChance, curBulNum);
        }
        // lastBulNum is updated only here, in the unchanged-index branch. After a switch it keeps
        // the earlier count until the next change.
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

    /* ReloadingVFX */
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
    if (iSshadowing)
      hero.ShowShadow();

    /* State Controll */
    RoleState crtState = bI.state.Current;
    bool inSkill = bI.state.InSkill;
    // Skill start and end follow the edges of InSkill, and only while the same hero stays current.
    // lastInSkill is not updated on a switch frame.
    if (crtIndex == lastIndex)
    {
      if(inSkill != lastInSkill)
      {
        if (inSkill)
          hero.Skill();
        else
          hero.SkillEnd();

        lastInSkill = inSkill;
      }
    }
    // For Police, entering Firing starts the skill and, unless P is 1, begins aiming. Staying in
    // Firing keeps aiming, and leaving Firing resets the shot and ends the skill.
    if(hero.role == Role.Police)
    {
      if (crtState == RoleState.Firing)
      {
        if (lastState != RoleState.Firing)
        {
          hero.Skill();

          /* 警长第2次攻击 */
          if (hero.P != 1)
            hero.AimStart();
        }
        else if (lastState == RoleState.Firing)
        {
          hero.Aiming();
        }
      }
      else if (lastState == RoleState.Firing)
      {
        hero.FireReset();
        hero.SkillEnd();

      }
    }

    // lengthFactor is refreshed every frame before the state switch, so the aim calls below see
    // the current aim line length.
    lengthFactor = bI.Current.Params.AimLineLenth.GetValue();
    switch (crtState)
    {
      case RoleState.Idle:
        break;

      case RoleState.Aimming:
        // Aimming calls AimStart on its first frame and Aiming on every frame after that.
        if (lastState != RoleState.Aimming)
          hero.AimStart();
        else
          hero.Aiming();
        break;

      case RoleState.BeforeShake:
        break;

      case RoleState.Firing:
        /* 黑人的技能攻击是特殊子弹，和子弹攻击的使用状态相同 */
        if (hero.role == Role.Blackman)
          hero.BeforeFire();
        break;

      case RoleState.AfterShake:
        // Fire runs only on frames where bI.state.StartTime differs from the previous frame's
        // value, so a run of AfterShake frames sharing one StartTime fires once.
        if (lastStartTime != bI.state.StartTime)
        {
          /* 警长第1次攻击 */
          if(hero.role==Role.Police)
          {
            // A Police AfterShake that follows straight after Firing is not fired here. The Firing
            // block above resets that attack when Firing ends.
            if(lastState != RoleState.Firing)
            {
              hero.FireReset();
              hero.Fire();
            }
          }
          else 
          {
            hero.FireReset();
            hero.Fire();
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
        if(lastState != RoleState.Dying)
        {
          // Both branches call OnDeath. The HP check only picks which text field receives the
          // report.
          if (bI.Current.HP <= 0)
          {
            group[bI.currenthero].OnDeath();
            fU.dieEInfo.text = "Enemy Dying: gI:" + bI.currenthero 
                                   + " role:" + bI.Current.type;
            Debug.Log("Enemy Dying: gI:" + bI.currenthero 
                                   + " role:" + bI.Current.type);
          }
          else
          {
            group[bI.currenthero].OnDeath();
            fU.errorEInfo.text = "Enemy Dying Error: gI:" + bI.currenthero
                                           + " role:" + bI.Current.type
                                           + " hP:" + bI.Current.HP;
            Debug.Log("Enemy Dying: gI:" + bI.currenthero
                                         + " role:" + bI.Current.type
                                         + " hP:" + bI.Current.HP);
          }
        }
        break;

      case RoleState.Dead:
        // Dead that follows Dying does not end updates on that frame. lastState then becomes Dead,
        // so the next Dead frame sets over: Dying, Dead, Dead ends one frame later.
        if (lastState != RoleState.Dying)
        {
          over = true;
          Debug.Log("GameEnemy is over");
        }
        break;
    }

    /* Tower Height */
    float tarHeight = (float)bI.Height / 100f;
    // The tower closes the fraction moveSmooth × deltaTime of the gap each frame. Mathf.Lerp
    // clamps that fraction at 1, so a long frame snaps the tower to the target.
    curHeight = Mathf.Lerp(curHeight,
                            tarHeight,
                            moveSmooth*Time.deltaTime);

    tower.transform.position = new Vector3(9.5f, curHeight, 0f);
    // The tower sound plays while the height differs from last frame and stops on the first frame
    // it holds still.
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

    /* Last */
    lastHP = crtHP;
    lastShield = crtShield;
    lastIndex = crtIndex;
    lastHeight = curHeight;
    lastState = crtState;
    lastStartTime = bI.state.StartTime;

    /* Test Information */
    try
    {
      fM.fU.groupEInfo.text = "group index E:" + bI.currenthero;
      fM.fU.animatorEInfo.text = "animator E:" + bI.state.Current
                + " StateLifeTime:" + bI.state.StateLifeTime;
      fM.fU.hpEInfo.text = "HP E:" + bI.Current.HP;
      fM.fU.towerEInfo.text = "tower height E:" + bI.Height / 100f;
      fM.fU.skillEInfo.text = "in skill E:" + bI.state.InSkill;
      fM.fU.bulNumEInfo.text = "E curBulNum:" + bI.Current.Bullet
                                 + " lastBulNum:" + lastBulNum
                                 + " maxBulNum" + maxChance;
      fM.fU.pEInfo.text = "P E:" + hero.P;
    }
    catch (Exception e)
    {
      fM.fU.groupEInfo.text = "group index E:";
      fM.fU.animatorEInfo.text = "animator E:";
      fM.fU.hpEInfo.text = "HP E:";
      fM.fU.towerEInfo.text = "tower height E:";
      fM.fU.skillEInfo.text = "skilling E:";
      fM.fU.bulNumEInfo.text = "E curBulNum:";
      fM.fU.pEInfo.text = "P E:";
      fM.fU.errorEInfo.text = "测试信息输出出错";
      Debug.LogError(e.Message);
    }
  }
  /// <summary>
  /// Reads the RawHeight recorded distId fixed steps earlier from the ring buffer and turns the
  /// size of the rise or fall into an angle offset for group[gI].
  /// </summary>
  private void FixedUpdate()
  {
    /* Angle Offset */
    HeroBase eHero = group[gI];
    Define.BattleInfo eBI = Static.Battle.RightInfo;
    // The current reading is written at hI before the lookback. hI advances only after a
    // successful calculation.
    RawHeights[hI] = eBI.RawHeight;
    Define.Shero id = eBI.herolist[gI];
    float recoverTime = id.Robust.RecoverTime.GetValue();
    // In FixedUpdate, Time.deltaTime is the fixed step. A RecoverTime of 0.5 with 0.02 steps gives
    // distId 25; with hI at 10, tarId is -15 and wraps to Length − 15.
    int distId = (int)Mathf.Ceil((recoverTime / Time.deltaTime));
    int tarId = hI - distId;
    if (tarId < 0)
      tarId += RawHeights.Length;
    if (tarId >= RawHeights.Length)
    {
      Debug.Log("Enemy RawHeight Index is out of range!");
      fM.fU.warnEInfo.text = "Enemy RawHeight Index is out of range!";
      return;
    }
    try
    {
      int tarHeight = RawHeights[tarId];
      int angleHeight = eBI.RawHeight - tarHeight;
      if (angleHeight < 0)
        angleHeight = -angleHeight;
      // The role name must match a HeroType member name, or Enum.Parse throws and the catch
      // reports it.
      HeroType type = (HeroType)Enum.Parse(typeof(HeroType), eHero.role.ToString());
      float angleOffset = id.Robust.AngleofDis(angleHeight, type);
      // Offsets below 0.1 count as none, and the applied offset is half of what AngleofDis
      // returns.
      if (angleOffset < 0.1f)
        angleOffset = 0;
      eHero.curAngleOffset = angleOffset / 2f;
      hI++;
      if (hI >= RawHeights.Length)
        hI = 0;
    }
    catch (Exception e)
    {
      Debug.Log(e.Message);
      fM.fU.errorEInfo.text = "计算角度出现错误！";
      return;
    }
  }
}
