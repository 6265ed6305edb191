/*
 * Controls the player's tower in the award scene, and does nothing while able is false. Each frame
 * it mirrors the revolver's bullet count onto icons. It opens the reload prompt the first time the
 * clip empties and ends the match on any later empty clip. It slides the tower between y 0.5 and
 * 6.5 with eased speed, and turns a press, drag and release from MyInput into LocalRevolver's aim
 * start, aim drag and Fire. AwardUI clears able and zeroes curSpeed to freeze it, and
 * LocalRevolver.ReloadEnd sets able back. A touch marker follows the pointer, blue when a shot is
 * possible and red when not.
 */
using UnityEngine;

public class LocalPlayer : MonoBehaviour
{
    //奖品界面人物系统
    public LocalRevolver hero;
    public GameObject tower;
    public AwardManager aM;
    public AwardUI aU;
    public SpriteRenderer[] bulletIcons;
    public Sprite[] bulletSprs;
    public AudioSource towerAudio;

    #region 上下移动

    /// <summary>
    /// When false, Update returns at once, so no bullet sync, movement or shooting happens.
    /// </summary>
    public bool able;
    private float speed;
    [HideInInspector]
    public float curSpeed;
    public float moveSmooth;
    private float curY;
    /// <summary>
    /// +1 moves up and -1 moves down; it flips when curY passes a bound in moveRange.
    /// </summary>
    private int moveDir = 1;
    private float[] moveRange = new float[2] { 0.5f, 6.5f };
    [HideInInspector]
    public bool moving;

    #endregion

    #region 开枪角度

    private bool fireAble;

    //鼠标的位置,用于计算瞄准方向角
    private Vector3 lastMouse;

    #endregion

    #region 瞄准时间
    //用于判定当前是长按还是单击，如果为长按，在一段时间后激活aiming(Update)
    //瞄准时间
    private float acmTime;
    #endregion

    //重载特效
    public GameObject reloadVFX;
    //子弹数量
    private int curMaxBulNum = 11;
    /// <summary>
    /// Bullet count seen last frame. Update redraws the icons only when hero.curBulNum differs from
    /// it.
    /// </summary>
    public int lastBulNum;
    /// <summary>
    /// Only the first empty clip offers a reload; every later empty clip ends the match.
    /// </summary>
    private bool reloadOnce = true;

    public RectTransform[] touchVFXs;
    private RectTransform touchPoint;
    /// <summary>
    /// Grows by 0.001 per frame while pressed, so the marker appears from about the tenth frame of
    /// a press. It is reset to 0 on release.
    /// </summary>
    private float touchNum;
    private bool overBtn;
    /// <summary>
    /// Finger index that started the current aim, or -1 when there is none.
    /// </summary>
    private int startFinger = -1;

    #region 左右护法
    public MyInput input = null;

    private bool aimStart = false;
    private bool aiming = false;
    #endregion

    private void Awake()
    {
        // Top speed is 0.1 world units per frame. Setting moveSmooth here replaces any value from
        // the inspector.
        speed = 0.1f;
        moveSmooth = 2;
        touchPoint = touchVFXs[0];
    }

    private void Start()
    {
        able = true;

        lastBulNum = hero.maxBulNum;
        SetBulletIcons(hero.maxBulNum, hero.curBulNum);

        curY = 1;
        transform.position = new Vector3(-9.5f, curY, 0);

        // Shows the opening left bubble 0.2 s after the scene starts.
        StartCoroutine(aU.ToDo('T', 0.2f));
    }

    private void Update()
    {

        if (!able)
            return;

        if (hero.curBulNum != lastBulNum)
        {
            SetBulletIcons(hero.maxBulNum, hero.curBulNum);

            // The first time the clip empties, the reload prompt opens after 1 s; any later time,
            // the match ends after 0.6 s.
            if (hero.curBulNum == 0)
            {
                if (reloadOnce)
                {
                    reloadOnce = false;

                    StartCoroutine(aU.ToDo('R', 1f));
                }
                else
                {
                    StartCoroutine(aU.ToDo('E', 0.6f));
                }

            }

            lastBulNum = hero.curBulNum;
        }


        #region 移动
        // The Z key mirrors the on-screen move button.
        if(Input.GetKeyDown(KeyCode.Z))
        {
            aU.MoveBtnDown();
        }
        else if(Input.GetKeyUp(KeyCode.Z))
        {
            aU.MoveBtnUp();
        }

        if (moving)
        {
            if (curSpeed < speed)
            {
                // Eases toward top speed with a Lerp factor of moveSmooth × deltaTime and snaps to
                // it above 95%, since Lerp alone only approaches it. At 60 fps the factor is about
                // 0.033, so the first frame reaches about 0.0033.
                curSpeed = Mathf.Lerp(curSpeed, speed, moveSmooth * Time.deltaTime);

                if (curSpeed > speed * 0.95f)
                {
                    curSpeed = speed;
                }
            }
        }
        else if (curSpeed > 0)
        {
            // Slowing down works the same way and snaps to 0 below 5% of top speed, which is
            // 0.005.
            curSpeed = Mathf.Lerp(curSpeed, 0, moveSmooth * Time.deltaTime);

            if (curSpeed < speed * 0.05f)
            {
                curSpeed = 0;
            }
        }

        if (curSpeed != 0)
        {
            // The tower object moves, not this transform. At a bound, curY is pinned, the
            // direction flips and the move icon switches to match.
            curY += curSpeed * moveDir;

            if (moveDir > 0)
            {
                if (curY > moveRange[1])
                {
                    curY = moveRange[1];
                    moveDir = -moveDir;

                    aU.SetMoveIcon(false);
                }
            }
            else if (moveDir < 0)
            {
                if (curY < moveRange[0])
                {
                    curY = moveRange[0];
                    moveDir = -moveDir;

                    aU.SetMoveIcon(true);
                }
            }

            tower.transform.position = new Vector3(-9.5f, curY, 0);
        }


        #endregion

        #region 射击
        //开枪判定
        fireAble = hero.curBulNum > 0;


        // aiming is cleared each frame and can only be set again by this frame's checks. Once an
        // aim has started, the shot fires below on any frame where the starting finger is not
        // seen, or where the pointer reads (-1, -1, -1) now or last frame.
        int fingerI = input.fI;
        aiming = false;
        if (fingerI > -1)
        {
            if (!aimStart && !aiming)//攻击开始
            {
                // An aim starts only with bullets left and the revolver idle (P == 0).
                if (fireAble && hero.P == 0)
                {
                    hero.AimStartLocal(input.PointPostion());
                    aimStart = true;
                    aiming = true;
                    startFinger = input.fI;
                }
            }
            else if (aimStart)//瞄准移动
            {
                if (fingerI == startFinger)
                {
                    Vector3 thisMouse = input.PointPostion();
                    if (thisMouse == new Vector3(-1, -1, -1) || lastMouse == new Vector3(-1, -1, -1))
                        aiming = false;
                    else
                    {
                        aiming = true;
                        // Drag deltas are passed on only after 0.06 s of accumulated aim time.
                        // AimingRestart clears acmTime.
                        if (acmTime >= 0.06f)
                        {
                            Vector3 mouseOffset = input.PointPostion() - lastMouse;
                            hero.AimingLocal(mouseOffset);
                        }
                    }
                    acmTime += Time.deltaTime;
                }
            }
        }
        if (aimStart && !aiming)//攻击
        {
            hero.Fire();
            aimStart = false;
            aiming = false;
            startFinger = -1;
        }


        ShowTouch();

        // Saved after all uses, so the next frame's delta and missing-pointer check compare
        // against this frame.
        lastMouse = input.PointPostion();
        #endregion
    }

    public void AimingRestart()
    {
        acmTime = 0;
        aimStart = false;
        aiming = false;
    } 

    public void ShowTouch()
    {
        //按下了攻击键
        int fingerI = input.fI;
        // While the pointer is pressed long enough, the marker follows it, blue when a shot is
        // possible and red when not. On release it is parked at (-200, -200).
        if (fingerI > -1)
        {
            if (touchNum >= 0.01f)
            {

                //实则mouse
                if (fireAble)
                {
                    ChangeTouch(true);
                }
                else
                {
                    ChangeTouch(false);
                }

                touchPoint.anchoredPosition3D = input.PointPostion();
            }

            //更大的按住时间才显示
            touchNum += 0.001f;
        }
        else
        {
            touchNum = 0;

            touchPoint.transform.position = new Vector3(-200, -200, 0);
        }

    }

    public void ChangeTouch(bool normal)
    {
        //一种模式下不重复变
        if (normal)
        {
            // Swaps are detected by object name, relying on touchVFXs[0] and touchVFXs[1] being
            // named BlueTouch and RedTouch. The unused marker is parked at (-100, -100).
            if (touchPoint.name != "BlueTouch")
            {
                touchPoint = touchVFXs[0];
                touchPoint.anchoredPosition3D = input.PointPostion();
                touchVFXs[1].anchoredPosition3D = new Vector3(-100, -100, 0);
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

    /// <summary>
    /// Shows at most 11 icons, and sum -1 hides them all. When sum changes, the first sum icons are
    /// enabled and the rest hidden. Icons below remain then use bulletSprs[0] and the rest
    /// bulletSprs[1]; for example, sum 3 and remain 1 show icons 0 to 2, with icon 0 full and icons
    /// 1 and 2 empty.
    /// </summary>
    public void SetBulletIcons(int sum, int remain)
    {
        if (sum > 11 || remain > 11)
        {
            Debug.LogError("子弹数超出范围： sum:" + sum + " remain:" + remain);
            return;
        }

        if (sum == -1)
        {
            if (curMaxBulNum != sum)
            {
                for (int i = bulletIcons.Length - 1; i >= 0; i--)
                {
                    bulletIcons[i].enabled = false;
                }
                curMaxBulNum = sum;
            }
        }
        else
        {
            //刷新
            if (curMaxBulNum != sum)
            {
                for (int i = 0; i < bulletIcons.Length; i++)
                {
                    if (i < sum)
                    {
                        bulletIcons[i].enabled = true;
                    }
                    else
                    {
                        bulletIcons[i].enabled = false;
                    }
                }
                //刷新后修改判断值
                curMaxBulNum = sum;
            }
            //子弹数变化
            for (int i = 0; i < sum; i++)
            {
                if (i < remain)
                {
                    bulletIcons[i].sprite = bulletSprs[0];
                }
                else
                {
                    bulletIcons[i].sprite = bulletSprs[1];
                }
            }
        }
    }
}
