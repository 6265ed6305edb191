/*
 * Runs one hero in a two-sided shooting duel: aiming, firing, reloading, taking hits, dying,
 * skills, being switched in and out, afterimages, skins and weapons, and animation timing. Local
 * aiming turns mouse deltas into an axis angle clamped to ±60 degrees, maps it to a fire angle and
 * sends it through Net_out; remote aiming reads the fire angle from Static.Battle and maps it
 * back. The hero shares state with its `ope` Operator: charge time, UI, effects and a 20-slot ring
 * of baked meshes for afterimages. `InitData` and `DefaultAwake` must run before aiming or firing,
 * and `ope` must be set before `Start`.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Subclasses call `InitData` and then `DefaultAwake` at the start of their own Awake, and override
/// the virtual aim, fire and skill steps.
/// </summary>
public abstract class HeroBase : MonoBehaviour
{
    // 初始化
    [HideInInspector]
    public Operator ope;
    [HideInInspector]
    public Role role;
    [HideInInspector]
    public string heroName;
    [HideInInspector]
    public bool left;

    [HideInInspector]
    public int P;  // 状态： 0 Idle  1 Act  2 Reload
    [HideInInspector]
    public float[] bulSpeeds = new float[3];
    protected float curBulSpd;
    [HideInInspector]
    public int bulNum;
    [HideInInspector]
    public string[] mockWords;
    [HideInInspector]
    public string[] pityWords;
    [HideInInspector]
    public string[] deadWords;
    [HideInInspector]
    public string[] winWords;
    [HideInInspector]
    public string[] headShootWords;

    public Transform axis;
    protected Vector3 axis_;
    protected Vector3 target_;
    public Transform firePoint;
    public Transform heroBox;
    public Transform stateBox;
    protected LineRenderer aimLine;
    protected float length;
    public Animator selfAni;

    // 蓄力
    [HideInInspector]
    public bool accumulated;
    [HideInInspector]
    public float[] acmTimes = new float[3];   // 蓄力阶段数
    /// <summary>
    /// This is a fixed sample step in seconds for the trajectory preview and does not depend on
    /// frame time.
    /// </summary>
    protected float deltaTime = 0.05f;
    /// <summary>
    /// A value of -1 means no charge stage has been reached yet. `FireReset` restores it.
    /// </summary>
    protected int acmStage = -1;
    protected GameObject acmVFX;
    protected GameObject acmVFX2;

    //稳定度
    [HideInInspector]
    public float curAngleOffset;
    [HideInInspector]
    public float maxAngleOffset;
    protected float[] bulScale = new float[] { 1, 1, 1 };

    /// <summary>
    /// This is the smoothed angle for remote aiming. It moves toward the network target a fraction
    /// at a time, so the model turns instead of snapping.
    /// </summary>
    protected float curAxisAngle;   //曲线即时角度
    protected float axisAngelMax = 60f;  // 曲线最大许可角度
    /// <summary>
    /// `Aiming` uses `axisSmooth * Time.deltaTime` as the Lerp factor. At 60 fps that is about
    /// 0.083, so each frame closes roughly 8% of the remaining gap.
    /// </summary>
    protected float axisSmooth = 5;   // 角度平滑系数
    [HideInInspector]
    public float fireAngle;   // 枪口方向与炮口方向的前置角
    protected float fireAngleLocal;
    public GameObject fireVFXP;
    protected GameObject reloadVFX;

    [HideInInspector]
    public bool died = false;   // 是否死亡
    protected bool invincible = false;   // 是否免疫伤害

    // 战技
    public Transform head;
    [HideInInspector]
    public GameObject skillVFX;
    [HideInInspector]
    public bool skilling;
    [HideInInspector]
    public int skillAmount;
    protected HeroBase oppo;   // 对方英雄

    [HideInInspector]
    public bool skillAct;  // 是否法术行动
    [HideInInspector]
    public int stateLIndex = 0;  // 法术状态条索引
    [HideInInspector]
    public Transform[] stateLT = new Transform[3];
    [HideInInspector]
    public int skillKey = 0;   // 守护状态下能量吸收阶段
    [HideInInspector]
    public bool skillKeyLong = true;   // 是否为长按战法
    /// <summary>
    /// `Start` turns this into the afterimage offset: negative x for the left side and positive x
    /// for the right.
    /// </summary>
    protected float xCopy = 1.0f;   // 残影X轴偏移

    // 法线公式
    protected Vector2 O;  // 圆心坐标
    protected float radius;  // 劣弧半径
    protected float lengthMid;
    protected float lengthUp;
    protected float lengthDown;
    protected float fireAngleMid;
    protected float fireAngleUp;
    protected float fireAngleDown;

    // 皮肤换色
    public SkinnedMeshRenderer skinRen;
    public MeshRenderer weaponRen;
    public MeshFilter weaponFilter;
    protected Material heroMatCopy;
    protected Mesh heroMeshCopy;
    protected Material weaponMatCopy;
    protected Vector3 offsetCopy;
    protected Quaternion quaCopy;
    [HideInInspector]
    public int defSkin;
    [HideInInspector]
    public int defWeapon;
    [HideInInspector]
    public int curSkinId;
    [HideInInspector]
    public int curWeaponId;
    /// <summary>
    /// -1 makes `ChangeWeapon` do nothing, 0 swaps the weapon material, and 1 swaps the weapon
    /// mesh.
    /// </summary>
    protected int weaponChangeType = -1;  // 武器是使用替换Mat还是替换Mesh

    // 碰撞盒
    protected BoxCollider obsCol;
    protected BoxCollider headCol;
    protected BoxCollider bodyCol;

    // 音效
    protected AudioSource weaponAudio;
    protected AudioSource headAudio;
    public AudioClip fireClip;
    public AudioClip acmClip;
    public AudioClip hitClip;
    public AudioClip reloadClip;
    public AudioClip skillClip;
    public AudioClip[] laughClips;
    public AudioClip[] ouchClips;
    public AudioClip[] dieClips;
    public AudioClip[] winClips;

    // 动画时长
    protected float[] clipLengths = new float[7];

    // 语音条
    protected bool talkKey = true;

    /// <summary>
    /// Copies per-role tuning from `GameData.heroDic`, which must contain `role`. The array fields
    /// take the model's arrays directly.
    /// </summary>
    protected void InitData(Role role)
    {
        this.role = role;
        HeroModel hm = GameData.heroDic[role];
        bulSpeeds = hm.bulSpeeds;
        bulNum = hm.bulNum;
        accumulated = hm.accumulated;
        heroName = hm.name;
        skillAmount = hm.skillAmount;
        fireAngleMid = hm.fireAngleMid;
        fireAngleUp = hm.fireAngleUp;
        fireAngleDown = hm.fireAngleDown;
        length = hm.length;
        lengthMid = hm.lengthMid;
        lengthUp = hm.lengthUp;
        lengthDown = hm.lengthDown;
        maxAngleOffset = hm.maxAngleOffset;
        acmTimes = hm.acmTimes;
        mockWords = hm.mockWords;
        pityWords = hm.pityWords;
        deadWords = hm.deadWords;
        winWords = hm.winWords;
        headShootWords = hm.headShootWords;
    }

    /// <summary>
    /// Builds the afterimage resources: translucent black (alpha 0.4) copies of the hero and weapon
    /// materials using the shader from `ope.fM.p`. It also sets a side-dependent offset and
    /// rotation, and puts a fresh Mesh in every slot of `ope.meshs` for `ShowShadow` to bake into.
    /// </summary>
    private void Start()
    {
        if(skinRen != null)
        {
            offsetCopy = new Vector3(-xCopy, 0, 0.2f);
            quaCopy = Quaternion.Euler(-90, 90, 0);
            if (!left)
            {
                offsetCopy = new Vector3(xCopy, 0, 0.2f);
                quaCopy = Quaternion.Euler(-90, -90, 0);
            }
            Color col = Color.black;
            col.a = 0.4f;
            heroMeshCopy = new Mesh();
            for (int i = 0; i < ope.meshs.Length; i++)
            {
                ope.meshs[i] = new Mesh();
            }
            heroMatCopy = new Material( skinRen.material);
            heroMatCopy.shader = ope.fM.p.shaderAlpha;
            heroMatCopy.SetColor("_Color", col);
            weaponMatCopy = new Material(weaponRen.material);
            weaponMatCopy.shader = ope.fM.p.shaderAlpha;
            weaponMatCopy.SetColor("_Color", col);
        }
        else{
            Debug.LogError("Skin Mesh is null!");
        }
    }

    /// <summary>
    /// Relies on the child layout: child 2 holds the obstacle collider, child 3 the head
    /// AudioSource and collider, and child 4 the body collider. Reordering the children breaks hits
    /// and voice audio.
    /// </summary>
    public void DefaultAwake()  // 默认调用与子类Awake()开头
    {
        curBulSpd = bulSpeeds[0];
        P = 0;

        selfAni = GetComponent<Animator>();
        aimLine = firePoint.GetComponent<LineRenderer>();

        weaponAudio = GetComponent<AudioSource>();
        headAudio = transform.GetChild(3).GetComponent<AudioSource>();
        obsCol = transform.GetChild(2).GetComponent<BoxCollider>();
        headCol = transform.GetChild(3).GetComponent<BoxCollider>();
        bodyCol = transform.GetChild(4).GetComponent<BoxCollider>();
    }

    /// <summary>
    /// Caches the pivot's screen position with z dropped. It starts `target_` at the mouse x but at
    /// pivot height, so the first aim direction is horizontal. A Police hero with an active skill
    /// keeps its current animation instead of switching to AimBlend.
    /// </summary>
    public virtual void AimStartLocal(Vector3 mousePosition)   // 本地切换瞄准更新前置角度
    {
        axis_ = Camera.main.WorldToScreenPoint(axis.position);
        axis_ = new Vector3(axis_.x, axis_.y, 0);
        target_ = new Vector3(mousePosition.x, axis_.y, 0);
        selfAni.SetFloat("AngleFactor", 0);
        if (role == Role.Police)
        {
            // 是否有技能处在激活状态
            if (!this.skilling)
                NetPlay(Clip.AimBlend);
        }
        else
            NetPlay(Clip.AimBlend);
        Net_out.Aim();
    }

    /// <summary>
    /// Adds each mouse delta to `target_` and aims from the pivot toward it. The sentinel
    /// (-1,-1,-1) forces a straight-ahead aim. The angle is asin(dir.y) in degrees and is clamped
    /// when it points backwards or past ±60. For example, dir (-0.6,0.8) gives 53.13 but has x ≤ 0,
    /// so it becomes 60 with dir (0.5,0.866). Dir (-1,0) gives 0 and falls to -60.
    /// </summary>
    public virtual void AimingLocal(Vector3 mouseMove)  // 瞄准中
    {
        Vector3 dir;
        if (mouseMove != new Vector3(-1, -1, -1))
        {
            target_ += mouseMove;
            dir = (target_ - axis_).normalized;
        }
        else
            dir = new Vector3(1, 0, 0);

        float angle = Mathf.Asin(dir.y) * 180 / Mathf.PI;
        if (!(dir.x > 0 && Mathf.Abs(angle) <= axisAngelMax))
        {
            if (angle > 0)
            {
                angle = axisAngelMax;
                float temp = angle * Mathf.Deg2Rad;
                dir = new Vector3(Mathf.Cos(temp), Mathf.Sin(temp), 0).normalized;
            }
            else
            {
                angle = -axisAngelMax;
                float temp = angle * Mathf.Deg2Rad;
                dir = new Vector3(Mathf.Cos(temp), Mathf.Sin(temp), 0).normalized;
            }
        }
        axis.rotation = Quaternion.LookRotation(dir);
        selfAni.SetFloat("AngleFactor", angle);
        if (left)
        {
            if (!aimLine.enabled)
            {
                aimLine.enabled = true;
            }
        }
        else if (!ope.fM.hideAimR)
        {
            if (!aimLine.enabled)
            {
                aimLine.enabled = true;
            }
        }
        AcmChanging();
        ShowAimLine();
        // The clamped axis angle is mapped to the fire angle through `ToFireAngle` before it is
        // sent, so the network always carries fire angles.
        fireAngle = ToFireAngle(angle);
        Net_out.Aimming(fireAngle);
    }

    /// <summary>
    /// Takes the fire angle from the muzzle's own right vector, as asin of its y in degrees. The x
    /// sign is ignored, so a mirrored muzzle yields the same angle.
    /// </summary>
    public virtual void FireReq()
    {
        Vector3 dir = new Vector3(firePoint.right.x, firePoint.right.y, 0);
        fireAngle = Mathf.Asin(dir.y) * 180 / Mathf.PI;
        Net_out.Fire(fireAngle);
        // The post-increment numbers each fire request shown in the debug text.
        ope.fU.sendInfo.text = "send Fire！  Index:" + ope.fM.sendIndex++;
    }

    public virtual void AimStart() // 同步切换瞄准更新前置角度
    {
        NetPlay(Clip.AimBlend);
        selfAni.SetFloat("AngleFactor", 0);
    }

    /// <summary>
    /// Remote counterpart of `AimingLocal`. It reads the fire angle from `Static.Battle.RightInfo`,
    /// converts it back to an axis angle and smooths toward it. Rotating `Vector3.left` by
    /// `-curAxisAngle` makes the model face the opposite way to local aiming.
    /// </summary>
    public virtual void Aiming()   // 瞄准中
    {
        fireAngle = Static.Battle.RightInfo.state.AimAngle;
        float angleFactor = ToAxisAngle(fireAngle); // 当前前置角
        curAxisAngle = Mathf.Lerp(curAxisAngle, angleFactor, axisSmooth * Time.deltaTime);   //转动曲线转动
        Vector3 dir = Quaternion.Euler(new Vector3(0, 0, -curAxisAngle)) * Vector3.left;  // 根据插值后的前置角更新枪口模型方向
        axis.rotation = Quaternion.LookRotation(dir);
        selfAni.SetFloat("AngleFactor", curAxisAngle);  //转动瞄准动画

        if (left)
        {
            if (!aimLine.enabled)
            {
                aimLine.enabled = true;
            }
        }
        else if (!ope.fM.hideAimR)
        {
            if (!aimLine.enabled)
            {
                aimLine.enabled = true;
            }
        }
        AcmChanging();
        ShowAimLine();
    }

    /// <summary>
    /// The muzzle effect is spawned at the fire point and destroyed after 1.5 seconds. The shot
    /// sound uses the weapon channel.
    /// </summary>
    public virtual void Fire()   // 射击
    {
        if (fireVFXP != null)
        {
            GameObject vfx = Instantiate(fireVFXP, firePoint.position, firePoint.rotation);
            Destroy(vfx, 1.5f);
        }
        AudioPlay(fireClip, false, 'W');
        NetPlay(Clip.FireBlend);
    }

    /// <summary>
    /// `FireReset` runs after the reload animation starts, so aim line, charge effects and the axis
    /// are cleared during the reload.
    /// </summary>
    public void Reload() // 换弹
    {
        AudioPlay(reloadClip, false, 'W');
        NetPlay(Clip.Reload);              // 播放换弹动画
        FireReset();                              // 结束射击进程
    }

    /// <summary>
    /// Plays the hit sound on the head channel and passes null to silence the weapon channel, so a
    /// charge or fire sound does not continue over the hit.
    /// </summary>
    public virtual void Hit() // 命中
    {
        FireReset();
        if (aimLine.enabled == true)
        {
            aimLine.enabled = false;
        }
        AudioPlay(hitClip, false, 'H');
        AudioPlay(null, false, 'W');
        ope.headShotVFX.Play();
        NetPlay(Clip.Hit);
    }

    public void OnDeath() // 死亡
    {
        died = true;
        ope.fU.ShowDeathFace(ope.gI, left);
        Talk(2);
        int i = UnityEngine.Random.Range(0, dieClips.Length);
        AudioPlay(dieClips[i], false, 'H');
        AudioPlay(null, false, 'W');
        FireReset();
        if (aimLine.enabled == true)
        {
            aimLine.enabled = false;
        }
        NetPlay(Clip.Die);
        StartCoroutine(ToDo('C', 0.2f)); // 0.2s后取消碰撞盒
    }

    /// <summary>
    /// Ends any shot in progress: it restarts operator aiming, destroys charge effects, hides the
    /// charge and aim UI, and returns fireAngle, charge stage, bullet speed and axis rotation to
    /// rest. Reload, hit, death, hide and show all rely on it.
    /// </summary>
    public virtual void FireReset() // 射击状态终止
    {
        ope.AimingRestart();
        if (acmVFX != null)
        {
            Destroy(acmVFX);
        }
        if (acmVFX2 != null)
        {
            Destroy(acmVFX2);
        }
        if (ope.accumulate != null && ope.accumulate.enabled)
        {
            ope.accumulate.gameObject.SetActive(false);
        }
        if (aimLine.enabled == true)
        {
            aimLine.enabled = false;
        }
        if (left)
        {
            if (ope.sensitive.gameObject.activeSelf)
            {
                ope.sensitive.gameObject.SetActive(false);
            }
        }
        fireAngle = 0;
        acmStage = -1;
        curBulSpd = bulSpeeds[0];
        axis.localRotation = Quaternion.identity;
    }

    public virtual void ResetAnimator()  // 重置动画（合并后补充默认通用重置项）
    {
        selfAni.SetFloat("AngleFactor", 0);
    }

    public virtual void BeforeFire()  // 蓄力
    {

    }

    /// <summary>
    /// Tests the higher threshold first, so a time past both goes straight to stage 2. Effects play
    /// once per stage change. With acmTimes {0, 0.5, 1.2}, 0.7 enters stage 1 and 1.3 enters stage
    /// 2. A time that falls back keeps the stage until `FireReset`.
    /// </summary>
    public virtual void AcmChanging()
    {
        if (accumulated)
        {
            if (ope.acmTime >= acmTimes[2])
            {
                if (acmStage != 2)
                {
                    acmStage = 2;
                    if (left)
                    {
                        ope.fillVFX.Play();
                        ope.acmAudio.Play();
                    }
                }
            }
            else if (ope.acmTime >= acmTimes[1])
            {
                if (acmStage != 1)
                {
                    acmStage = 1;
                    if (left)
                    {
                        ope.fillVFX.Play();
                        ope.acmAudio.Play();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws a straight two-point line from the muzzle. It is flipped by `ope.left` and its length
    /// is `length * ope.lengthFactor`. The width is twice tan(offset) times that length, the full
    /// spread at the far end. For example, 5° over length 10 gives 2 × 0.0875 × 10 ≈ 1.75.
    /// </summary>
    protected virtual void ShowAimLine()
    {
        Vector3 start = new Vector3(firePoint.position.x, firePoint.position.y, 0);
        aimLine.SetPosition(0, start);
        Vector3 dir;
        if (ope.left)
            dir = new Vector3(firePoint.right.x, firePoint.right.y, 0);
        else
            dir = new Vector3(-firePoint.right.x, -firePoint.right.y, 0);
        float lengthTemp = length * ope.lengthFactor;
        start += dir * lengthTemp;
        aimLine.SetPosition(1, start);

        if (this.curAngleOffset == 0)
        {
            aimLine.widthMultiplier = 0.08f;
        }
        else
        {
            float widthRate = Mathf.Tan(curAngleOffset * Mathf.PI / 180) * lengthTemp;
            widthRate *= 2;
            aimLine.widthMultiplier = widthRate;
        }
        if (this.curAngleOffset == 0)
        {
            if (aimLine.material != ope.fM.p.lineMaterial[0])
            {
                aimLine.material = ope.fM.p.lineMaterial[0];
            }
        }
        else
        {
            if (aimLine.material != ope.fM.p.lineMaterial[1])
            {
                aimLine.material = ope.fM.p.lineMaterial[1];
            }
        }
    }

    /// <summary>
    /// Draws the gravity-curved preview, with one node per `deltaTime` of bullet travel. Length 10,
    /// speed 20 and step 0.05 give ceil(10 / 1) = 10 nodes. Width and material follow the same
    /// spread rules as `ShowAimLine`.
    /// </summary>
    protected void ShowParabola()
    {
        Vector3 start = new Vector3(firePoint.position.x, firePoint.position.y, 0);
        aimLine.SetPosition(0, start);
        Vector3 dir;
        if (ope.left)
            dir = new Vector3(firePoint.right.x, firePoint.right.y, 0);
        else
            dir = new Vector3(-firePoint.right.x, -firePoint.right.y, 0);
        float lengthTemp = length * ope.lengthFactor;
        int node = (int)Mathf.Ceil(lengthTemp / (curBulSpd * deltaTime));
        parabola(start, dir * curBulSpd, aimLine, node);

        if (this.curAngleOffset == 0)
        {
            aimLine.widthMultiplier = 0.08f;
        }
        else
        {
            float widthRate = Mathf.Tan(curAngleOffset * Mathf.PI / 180) * lengthTemp;
            widthRate *= 2;
            aimLine.widthMultiplier = widthRate;
        }
        if (this.curAngleOffset == 0)
        {
            if (aimLine.material != ope.fM.p.lineMaterial[0])
            {
                aimLine.material = ope.fM.p.lineMaterial[0];
            }
        }
        else
        {
            if (aimLine.material != ope.fM.p.lineMaterial[1])
            {
                aimLine.material = ope.fM.p.lineMaterial[1];
            }
        }
    }

    /// <summary>
    /// Point 0 is set by the caller. Each later point i is `pos_` combined with the Logic velocity,
    /// which has gravity (0,-15), through its `^` operator at time i × `deltaTime`.
    /// </summary>
    protected void parabola(Vector3 pos, Vector3 startSpeed, LineRenderer line, int node)
    {
        Vector3 P1 = Vector3.zero;//重力曲线
        line.positionCount = node;
        Logic.Vec2 pos_ = new Logic.Vec2(pos.x, pos.y);
        Logic.Vel startSpeed_ = new Logic.Vel(new Logic.Vec2(startSpeed.x, startSpeed.y), new Logic.Vec2(0, -15));
        for (int i = 1; i < node; i++)
        {
            pos = (pos_ + (startSpeed_ ^ i * deltaTime)).V3;
            line.SetPosition(i, pos);//更新轨迹
        }
    }

    /// <summary>
    /// Type 0 picks from pity words, 1 from mock words, 2 from death words, 3 from win words, and 4
    /// from head-shot words. Each array a type uses must be non-empty, because `Random.Range(0, 0)`
    /// returns 0. Types 2 and 4 have no clip and only show text. An unknown type shows the
    /// placeholder text with no sound.
    /// </summary>
    public void Talk(int type)  // 0 受击  1 嘲讽  2 死亡  3 胜利  4 爆头
    {
        string words = "空";
        AudioClip clip = null;
        int index;
        bool right = true;
        switch (type)
        {
            case 0:
                index = UnityEngine.Random.Range(0, pityWords.Length);
                words = pityWords[index];
                index = UnityEngine.Random.Range(0, ouchClips.Length);
                clip = ouchClips[index];
                // A hit reaction is dropped entirely while the head-shot effect plays, so it does
                // not cover the head-shot reaction.
                if (ope.headShotVFX.isPlaying)
                {
                    right = false;
                }
                break;
            case 1:
                index = UnityEngine.Random.Range(0, mockWords.Length);
                words = mockWords[index];
                index = UnityEngine.Random.Range(0, laughClips.Length);
                clip = laughClips[index];
                // A taunt resets the operator's miss counter. The head-shot case below resets
                // `headShotTimes` in the same way.
                ope.missTimers = 0;
                break;
            case 2:
                index = UnityEngine.Random.Range(0, deadWords.Length);
                words = deadWords[index];
                break;
            case 3:
                index = UnityEngine.Random.Range(0, winWords.Length);
                words = winWords[index];
                index = UnityEngine.Random.Range(0, winClips.Length);
                clip = winClips[index];
                break;
            case 4:
                index = UnityEngine.Random.Range(0, headShootWords.Length);
                words = headShootWords[index];
                ope.headShotTimes = 0;
                break;
        }
        if (!right)
        {
            return;
        }
        // A dead hero says nothing except its death line. A clip needs `talkKey`, but the bubble
        // shows even when the clip is held back.
        if (!died || type == 2)
        {
            if (talkKey && clip != null)
            {
                talkKey = false;
                StartCoroutine(SetTalkKey(7));
                AudioPlay(clip, false, 'H');
            }
            ope.fU.ShowTalk(left, words, transform);
        }
    }
    
    /// <summary>
    /// Re-enables voice clips after the wait. It is started once each time a clip actually plays.
    /// </summary>
    private IEnumerator SetTalkKey(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        talkKey = true;
        Debug.Log("talkKey true");
    }

    /// <summary>
    /// The skill effect is parented to `heroBox` slightly in front (z -0.1), so `HideHero` clears
    /// it. Only the left side drives the skill-timer UI.
    /// </summary>
    public virtual void Skill()  // 释放战技
    {
        skilling = true;
        AudioPlay(skillClip, false, 'H');
        skillVFX = Instantiate(ope.fM.p.vFXs[0], heroBox.position + new Vector3(0, 0, -0.1f), Quaternion.identity);
        skillVFX.transform.SetParent(heroBox);
        if (left)
        {
            ope.fU.skillTimer.Use();
        }
    }

    /// <summary>
    /// Guarded by `skilling`, so a second call does nothing. For the left side it starts the
    /// cooldown and removes the skill effect.
    /// </summary>
    public virtual void SkillEnd() // 法术结束
    {
        Debug.Log("Skill End----------");
        if (skilling)
        {
            skilling = false;
            if (left)
            {
                ope.fU.skillTimer.CoolStart();
            }
            if (skillVFX != null)
            {
                Destroy(skillVFX);
            }
        }
    }

    /// <summary>
    /// Does the same teardown as `SkillEnd` but logs the role. `HideHero` calls it when the hero
    /// leaves mid-skill.
    /// </summary>
    public virtual void SkillSuspend() // 法术中断
    {
        Debug.Log("Skill Suspend-------- hero:" + role);
        if (skilling)
        {
            skilling = false;
            if (left)
            {
                ope.fU.skillTimer.CoolStart();
            }
            if (skillVFX != null)
            {
                Destroy(skillVFX);
            }
        }
    }

    /// <summary>
    /// Suspends any active skill and clears the forbid and shadow flags. It resets firing, then
    /// destroys children of the UI, hero and state boxes except those tagged "LongEff", and stops
    /// both audio channels. It parks the hero at a fixed position that differs by side.
    /// </summary>
    public void HideHero()     // 该英雄已被玩家切除
    {
        if (this.skilling)
        {
            SkillSuspend();
        }
        ope.fU.SuspendLock(left);
        if (!this.skillKeyLong)
        {
            ope.fU.skillForbidT.gameObject.SetActive(false);
        }
        if (ope.fU.skillForbidT.gameObject.activeSelf)
        {
            ope.fU.skillForbidT.gameObject.SetActive(false);
        }
        if (ope.iSshadowing)
        {
            ope.iSshadowing = false;
        }
        FireReset();
        ClearChildren(ope.fU.uIBox);
        ClearChildren(heroBox);
        ClearChildren(stateBox);
        AudioPlay(null, false, 'W');
        AudioPlay(null, false, 'H');
        if (left)
        {
            this.gameObject.transform.position = new Vector3(-50, -30, 0);
        }
        else
        {
            this.gameObject.transform.position = new Vector3(-50, -50, 0);
        }
    }

    /// <summary>
    /// Resets skill and absorb state for a hero coming into play. `init` true skips the one-second
    /// swap-in effect, which is used for the first placement. The hero moves to the operator
    /// position and then the UI switches portraits.
    /// </summary>
    public void ShowHero(int index, bool init)  // 该英雄已被玩家切入
    {
        skilling = false;
        ope.fireKey = true;
        ope.absorbKey = 0;
        ope.fU.absorbForbidT.gameObject.SetActive(false);
        if (!this.skillKeyLong)
        {
            ope.fU.skillForbidT.gameObject.SetActive(true);
        }
        else
        {
            skillKey = 0;
            ope.fU.absorbForbidT.gameObject.SetActive(false);
        }
        FireReset();
        ResetAnimator();
        if (left)
        {
            ope.fM.player.heroView.End();
        }
        if (!init)
        {
            GameObject vfx = Instantiate(ope.fM.p.vFXs[1], heroBox.position, Quaternion.Euler(-90, 0, 0));
            vfx.transform.SetParent(heroBox);
            Destroy(vfx, 1);
        }
        this.gameObject.transform.position = ope.transform.position;
        ope.fU.SwitchHero(role, index, ope.left);
    }

    /// <summary>
    /// Bakes the current pose into ring slot `ope.mI` with the weapon pose, then from the 15th call
    /// draws the slot from 15 calls back. If `mI` becomes 3 after the increment, o = 3 - 15 + 20 =
    /// 8. `Graphics.DrawMesh` draws for a single frame, so this must be called every frame.
    /// </summary>
    public virtual void ShowShadow()
    {
        skinRen.BakeMesh(ope.meshs[ope.mI]);
        ope.weaponPoss[ope.mI] = weaponFilter.transform.position + offsetCopy;
        ope.weaponRots[ope.mI] = weaponFilter.transform.rotation;
        ope.mI++;
        if (ope.mI >= 20)
        {
            ope.mI = 0;
        }
        if (ope.shadowFrame >= 15)
        {
            int o = ope.mI - 15;
            if (o < 0)
                o += 20;
            heroMeshCopy = ope.meshs[o];
            Graphics.DrawMesh(heroMeshCopy, transform.position + offsetCopy, quaCopy, heroMatCopy, this.gameObject.layer);
            Graphics.DrawMesh(weaponFilter.mesh, ope.weaponPoss[o], ope.weaponRots[o], weaponMatCopy, this.gameObject.layer);
        }
        ope.shadowFrame++;
    }

    /// <summary>
    /// `Destroy` is deferred to the end of the frame, so `childCount` and the child indices stay
    /// stable while the loop runs.
    /// </summary>
    public void ClearChildren(Transform t)
    {
        if (t != null)
        {
            if (t.childCount > 0)
            {
                for (int i = 0; i < t.childCount; i++)
                {
                    if (t.GetChild(i).tag != "LongEff")
                    {
                        Destroy(t.GetChild(i).gameObject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 'W' selects the weapon AudioSource and 'H' the head one, and any other char does nothing. A
    /// null clip stops that channel. Otherwise clip and loop are set only when they differ, and
    /// `Play` restarts from the beginning.
    /// </summary>
    public void AudioPlay(AudioClip clip, bool loop, char c)
    {
        if (c == 'W')
        {
            if (clip != null)
            {
                if (weaponAudio.clip != clip)
                {
                    weaponAudio.clip = clip;
                }
                if (weaponAudio.loop != loop)
                {
                    weaponAudio.loop = loop;
                }
                weaponAudio.Play();
            }
            else
            {
                weaponAudio.Stop();
            }
        }
        else if (c == 'H')
        {
            if (clip != null)
            {
                if (headAudio.clip != clip)
                {
                    headAudio.clip = clip;
                }
                if (headAudio.loop != loop)
                {
                    headAudio.loop = loop;
                }
                headAudio.Play();
            }
            else
            {
                headAudio.Stop();
            }
        }
    }

    /// <summary>
    /// The default id returns early and keeps the current material. Otherwise the id is looked up
    /// in `skinIds`, and the matching `heroMats` entry is used at the same index. An unknown id is
    /// ignored.
    /// </summary>
    public void ChangeSkin(int id)
    {
        if (id == defSkin)
        {
            return;
        }
        int index = ope.fU.getIndexById(ope.fM.p.skinIds, id);
        if (index == -1)
        {
            return;
        }
        skinRen.material = ope.fM.p.heroMats[index];
    }

    /// <summary>
    /// Leaves the weapon unchanged for change type -1, the default id, an unknown id, or a mesh
    /// index past `weaponMeshs`. Type 0 indexes `weaponMats` and type 1 indexes `weaponMeshs` at
    /// the position of the id in `weaponIds`.
    /// </summary>
    public virtual void ChangeWeapon(int id)
    {
        if (weaponChangeType == -1)
            return;
        if (id == defWeapon)
        {
            return;
        }
        int index = ope.fU.getIndexById(ope.fM.p.weaponIds, id);
        if (index == -1)
        {
            Debug.Log("WeaponId is Error! index:" + index + " id:" + id);
            return;
        }
        if (weaponChangeType == 0)
        {
            weaponRen.material = ope.fM.p.weaponMats[index];
        }
        else if (weaponChangeType == 1)
        {
            if (index >= ope.fM.p.weaponMeshs.Length)
            {
                Debug.Log("WeaponMeshIndex is out of range! index:" + index + " id:" + id);
                return;
            }
            weaponFilter.mesh = ope.fM.p.weaponMeshs[index];
        }

    }

    public void SetCollider(bool bo)
    {
        if (bo)
        {
            obsCol.enabled = true;
            headCol.enabled = true;
            bodyCol.enabled = true;
        }
        else
        {
            obsCol.enabled = false;
            headCol.enabled = false;
            bodyCol.enabled = false;
        }
    }

    /// <summary>
    /// Stretches the clip to last as long as the side's network state. A 1.0 s clip in a 0.5 s
    /// state plays at speed 2. A zero clip length or state time falls back to speed 1.
    /// </summary>
    public void SetPlaySpeed(Clip clip)
    {
        float clipLength = clipLengths[(int)clip];
        if (clipLength > 0)
        {
            float stateTime = (left ? Static.Battle.LeftInfo.state.StateLifeTime : Static.Battle.RightInfo.state.StateLifeTime);
            if (stateTime > 0)
            {
                float playSpeed = clipLength / stateTime;
                selfAni.speed = playSpeed;
            }
            else
            {
                selfAni.speed = 1;
            }
        }
        else
        {
            selfAni.speed = 1;
        }
    }

    /// <summary>
    /// Restarts the state named like the enum value on layer 0 from its beginning, then fits its
    /// speed to the network state.
    /// </summary>
    public void NetPlay(Clip clip)
    {
        selfAni.Play(clip.ToString(), 0, 0);
        SetPlaySpeed(clip);
    }

    /// <summary>
    /// Plays the named state at normal speed with no network timing, for states outside the `Clip`
    /// enum.
    /// </summary>
    public void NetPlay(string clipName)
    {
        selfAni.Play(clipName, 0, 0);
        selfAni.speed = 1;
    }

    /// <summary>
    /// Starts the clip part-way to catch up with a state that began at `start`, using seconds with
    /// centiseconds and wrapping at the minute. For example, now 02.347 gives 2.35 and start 59.900
    /// gives 59.9, so the gap is 2.45 and the normalized time is 2.45 / clipLength. Speed is left
    /// unchanged.
    /// </summary>
    public void NetPlay(Clip clip, DateTime start)
    {
        float second1 = XTime.Now.Second + Mathf.Round(XTime.Now.Millisecond / 10f) / 100;
        float second2 = start.Second + Mathf.Round(start.Millisecond / 10f) / 100;
        float gap = second1 - second2;
        if (gap < 0)
        {
            gap += 60;
        }
        float clipLength = clipLengths[(int)clip];
        float time = gap / clipLength;
        selfAni.Play(clip.ToString(), 0, time);
    }

    /// <summary>
    /// Interpolates linearly from the mid to the up or down fire angle over 0 to 60 axis degrees.
    /// With mid 10 and up 40, an axis angle of 30 gives factor 0.5 and a result of 25.
    /// </summary>
    public float ToFireAngle(float axisAngle)  //前置角映射枪口
    {
        float value = 0;
        if (axisAngle >= 0)
        {
            float factor = axisAngle / 60;
            value = fireAngleMid + (fireAngleUp - fireAngleMid) * factor;
        }
        else
        {
            float factor = Mathf.Abs(axisAngle) / 60;
            value = fireAngleMid + (fireAngleDown - fireAngleMid) * factor;
        }
        return value;
    }

    /// <summary>
    /// Inverse of `ToFireAngle`, using the same up and down spans. With mid 10 and up 40, a fire
    /// angle of 25 gives 15 / 30 and returns 30.
    /// </summary>
    public float ToAxisAngle(float fireAngel)  // 枪口映射前置角
    {
        float som = 0;
        float som2 = fireAngel - fireAngleMid;
        if (som2 >= 0)
        {
            float som3 = som2 / (fireAngleUp - fireAngleMid);
            som = 60 * som3;
        }
        else
        {
            float som3 = Mathf.Abs(som2) / (fireAngleMid - fireAngleDown);
            som = -60 * som3;
        }
        return som;
    }

    /// <summary>
    /// Computes the muzzle world point for a fire angle. It starts at the hero position plus `O`,
    /// moves `radius` along the perpendicular, then moves along the fire direction by a length
    /// interpolated between `lengthDown`, `lengthMid` and `lengthUp` like `ToAxisAngle`. For the
    /// right side the x is mirrored about the hero.
    /// </summary>
    public Vector2 GetFirePoint(float fireAngle, bool left)
    {
        Vector2 firePoint = new Vector2(0, 0);
        Vector2 baseP = new Vector2(this.transform.position.x, this.transform.position.y);
        Vector2 fireDir = FromAngle(fireAngle);
        Vector2 radialDir = new Vector2(-fireDir.y, fireDir.x);
        float existLength;
        float som4 = fireAngle - fireAngleMid;
        if (som4 >= 0)
        {
            float som5 = som4 / (fireAngleUp - fireAngleMid);
            existLength = lengthMid + (lengthUp - lengthMid) * som5;
        }
        else
        {
            float som5 = Mathf.Abs(som4) / (fireAngleMid - fireAngleDown);
            existLength = lengthMid + (lengthDown - lengthMid) * som5;
        }

        Vector2 center = O + baseP;
        firePoint = center + radialDir * radius + fireDir * existLength;

        if (!left)
        {
            float x = -(firePoint.x - this.transform.position.x) + this.transform.position.x;
            firePoint = new Vector2(x, firePoint.y);
        }

        return firePoint;
    }

    /// <summary>
    /// Converts degrees to a unit direction, where 0 is +x and 90 is +y.
    /// </summary>
    public Vector2 FromAngle(float angle)
    {
        return new Vector2(Mathf.Cos(angle / 180 * Mathf.PI), Mathf.Sin(angle / 180 * Mathf.PI));
    }

    /// <summary>
    /// Only the mark 'C' has an effect, disabling colliders after the wait. Other marks just end.
    /// </summary>
    public IEnumerator ToDo(char mark, float waitTime)  // 强制禁用已死英雄的碰撞盒
    {
        yield return new WaitForSeconds(waitTime);
        if (mark == 'C')
        {
            SetCollider(false);
        }
        else
            yield break;
    }

    /// <summary>
    /// Returns the state to idle and restores any network-scaled animator speed to normal.
    /// </summary>
    public void IdleStart()
    {
        P = 0;
        if (selfAni.speed != 1)
        {
            selfAni.speed = 1;
        }
    }

    public void ReloadStart()
    {
        P = 2;
    }

    public void ReloadEnd()
    {
    }

    /// <summary>
    /// Stores the posture in `P`. Only posture 1 restores normal animator speed, and other postures
    /// keep the speed `SetPlaySpeed` gave them.
    /// </summary>
    public void ActStart(int posture)
    {
        P = posture;
        if (P == 1)
        {
            if (selfAni.speed != 1)
            {
                selfAni.speed = 1;
            }
        }
        else
        {
        }
    }
}
