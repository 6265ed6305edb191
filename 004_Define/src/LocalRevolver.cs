/*
 * Holds the revolver's pose state, clip and aim for the award scene. LocalPlayer calls
 * AimStartLocal on press, AimingLocal with per-frame pointer deltas while held, and Fire on
 * release. Aiming moves a screen-space target away from the pivot's screen position, clamps the
 * angle to ±60°, turns the pivot, feeds the AngleFactor animator parameter and draws the aim line.
 * Fire spawns a LocalRevolverBul along firePoint.right and then resets the aim. Animation events
 * set P and refill the clip after a reload.
 */
using UnityEngine;

public class LocalRevolver : MonoBehaviour
{
    public AwardManager aM;
    public LocalPlayer player;

    /// <summary>
    /// Aim is clamped to ±60° from horizontal.
    /// </summary>
    private float axisAngelMax=60;

    #region 姿态（左右）
    /// <summary>
    /// Pose state set by the animation events below. LocalPlayer starts an aim only when it is 0.
    /// </summary>
    [HideInInspector]
    public int P;//0-idle,1-aim,2-reload
    [HideInInspector]
    public bool left;
    #endregion

    #region 移动相关
    public Animator selfAni;

    #endregion

    #region 射击瞄准角度送服务器
    [HideInInspector]
    public int maxBulNum, curBulNum;
    public Transform axis;
    private Vector3 axis_,target_;
    public Transform firePoint;
    private LineRenderer aimLine;
    private float length;
    //存储服务器同步的射击角度
    [HideInInspector]
    public float fireAngle;
    //存储本地射击角度
    private float fireAngleLocal;
    #endregion

    #region 瞄准瞬间
    //开火粒子特效
    //金色的火焰
    public GameObject fireVFXP;
    #endregion

    #region 重载特效
    private GameObject reloadVFX;
    #endregion

    #region 发射子弹
    //2D子弹
    public LocalRevolverBul bulletP;
    private float curBulSpd;
    #endregion

    #region 声音相关
    private AudioSource heroAudio;
    public AudioClip fireClip;

    #endregion

    public RectTransform buleS, redS;

    private void Awake()
    {
        P = 0;
        left = true;
        length = 4.67f;
        // The clip holds 3 shots, a bullet's start velocity is 56 times the firing direction, and
        // the aim line is 4.67 units long.
        curBulNum = maxBulNum = 3;
        curBulSpd = 56;

        heroAudio = GetComponent<AudioSource>();
        aimLine = firePoint.GetComponent<LineRenderer>();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    /// <summary>
    /// Works in screen space: the pivot's screen position with z dropped, and a target level with
    /// it at the pointer's x, so every aim starts horizontal.
    /// </summary>
    public virtual void AimStartLocal(Vector3 mousePosition)
    {
        //基值获取
        axis_ = Camera.main.WorldToScreenPoint(axis.position);
        axis_ = new Vector3(axis_.x, axis_.y, 0);
        target_ = new Vector3(mousePosition.x, axis_.y, 0);

        selfAni.SetFloat("AngleFactor", 0);
        NetPlay(Clip.AimBlend);
    }

    //鼠标移动时的角度、立绘差
    public virtual void AimingLocal(Vector3 mouseMove)
    {//修改为相对调整
        Vector3 dir;
        // (-1, -1, -1) marks a missing pointer; in that case the aim points straight along +x.
        if (mouseMove != new Vector3(-1, -1, -1))
        {
            target_ = target_ + mouseMove;
            dir = (target_ - axis_).normalized;
        }
        else
            dir = new Vector3(1, 0, 0);
        buleS.anchoredPosition3D = target_;
        redS.anchoredPosition3D = new Vector3(axis_.x, axis_.y, 0);


        //用于计算手枪指向
        //相对瞄准方向水平的方向

        float angel = Mathf.Asin(dir.y) * 180 / Mathf.PI;

        // asin of dir.y gives the angle from horizontal in degrees. A rightward direction within
        // ±60° is kept, and anything else is clamped by its sign to +60° or -60°. For example, dir
        // (-0.6, 0.8) gives 53° but points left, so it becomes (0.5, 0.866) at 60°.
        if (dir.x > 0 && Mathf.Abs(angel) <= axisAngelMax)
        {
            //角度在范围内，保持原方向
        }
        else if(angel > 0)
        {
            angel = axisAngelMax;
            float r = angel * Mathf.Deg2Rad;
            dir = new Vector3(Mathf.Cos(r), Mathf.Sin(r), 0).normalized;
        }
        else
        {
            angel = -axisAngelMax;
            float r = angel * Mathf.Deg2Rad;
            dir = new Vector3(Mathf.Cos(r), Mathf.Sin(r), 0).normalized;
        }


        // The pivot's forward axis turns along dir, and the animator receives the same angle.
        axis.rotation = Quaternion.LookRotation(dir);

        selfAni.SetFloat("AngleFactor",  angel);

        //aimline显示
        if (!aimLine.enabled)
        {
            aimLine.enabled = true;
        }
        ShowAimLine();
    }

    public void Fire()
    {
        // No bullet check here; LocalPlayer starts an aim only while bullets remain.
        curBulNum--;

        //开火粒子特效
        if (fireVFXP != null)
        {
            GameObject fireVFX = Instantiate(fireVFXP, firePoint.position, firePoint.rotation);
            Destroy(fireVFX, 1.5f);
        }

        AudioPlay(fireClip, false);

        NetPlay(Clip.FireBlend);


        //发射子弹
        Vector3 dir = new Vector3(firePoint.right.x, firePoint.right.y, 0);
        Vector3 startP = new Vector3(this.firePoint.position.x, this.firePoint.position.y, 0);

        //面向右边（forward）且竖直向上（up）
        Quaternion qua = Quaternion.LookRotation(dir);
        //绕自身Y轴转-90°
        qua *= Quaternion.Euler(0, -90, 0);

        // The bullet gets aM and a start velocity of dir × 56.
        LocalRevolverBul bulInst = Instantiate(bulletP, startP, qua);
        bulInst.startSpeed = dir * curBulSpd;
        bulInst.aM = aM;

        //开火后还原，配合aimline
        FireReset();
    }

    /// <summary>
    /// Draws a 4.67-unit line from firePoint along its right axis, reversed when left is false,
    /// with z dropped on both ends.
    /// </summary>
    protected virtual void ShowAimLine()
    {
        //开始
        Vector3 endP = new Vector3(firePoint.position.x, firePoint.position.y, 0);
        aimLine.SetPosition(0, endP);

        Vector3 dir;
        if (left)
        {
            dir = new Vector3(firePoint.right.x, firePoint.right.y, 0);
        }
        else
        {
            dir = new Vector3(-firePoint.right.x, -firePoint.right.y, 0);
        }

        endP += dir * length;
        //结束
        aimLine.SetPosition(1, endP);
    }


    /// <summary>
    /// Hides the aim line and returns the pivot to its rest rotation, so the next aim starts level.
    /// </summary>
    public virtual void FireReset()
    {
        //aimline隐藏
        if (aimLine.enabled)
        {
            aimLine.enabled = false;
        }

        //角度清零
        fireAngle = 0;
        axis.localRotation = Quaternion.identity;
    }

    #region reload(animation)

    public void ToReload()
    {
        NetPlay(Clip.Reload);
    }


    #endregion

    #region 播放动画，声音，特效

    /// <summary>
    /// Restarts the animator state named after the Clip value on layer 0 from its beginning, so the
    /// state names must match the enum names.
    /// </summary>
    public void NetPlay(Clip clip)
    {
        selfAni.Play(clip.ToString(), 0, 0);
    }

    /// <summary>
    /// A null clip stops playback. Otherwise clip and loop are assigned only when they differ, and
    /// the clip is played from the start.
    /// </summary>
    public void AudioPlay(AudioClip clip, bool loop)
    {
        if (clip != null)
        {
            if (heroAudio.clip != clip)
            {
                heroAudio.clip = clip;
            }

            if (heroAudio.loop != loop)
            {
                heroAudio.loop = loop;
            }

            heroAudio.Play();
        }
        else
        {
            heroAudio.Stop();
        }
    }


    #endregion

    #region animation event
    /// <summary>
    /// Animation event: returns P to 0 and restores normal animator speed.
    /// </summary>
    public void IdleStart()
    {
        P = 0;
        if (selfAni.speed != 1)
            selfAni.speed = 1;
    }

    public void ReloadStart()
    {
        P = 2;
    }

    /// <summary>
    /// Animation event at the end of the reload: refills the clip and releases the player frozen by
    /// AwardUI.ShowReload.
    /// </summary>
    public void ReloadEnd()
    {
        curBulNum = maxBulNum;

        player.able = true;
    }

    public void ActStart(int posture)
    {
        P = posture;
        if (P == 1)
        {
            if (selfAni.speed != 1)
                selfAni.speed = 1;
        }
    }
    #endregion
}
