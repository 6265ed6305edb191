/*
 * Moves a tower up and down between two fixed heights and lets it coast to a stop after being told
 * to stop. MoveStart turns on driven motion. MoveStop turns it into a decaying drift. Update
 * reverses both motion and drift whenever the tower passes either limit. The move sound starts in
 * MoveStart and stops only when the drift runs out.
 */
using UnityEngine;

public class NoviceAiTower : MonoBehaviour
{
    //是否移动
    public bool isMove;
    private float moveSpeed;

    private float height;
    //惯性长度值
    private float inertia;

    private float inertiaDirection;

    public NoviceBottle bottle;

    public AudioSource moveAudio;

    // Use this for initialization
    private void Start()
    {
        height = transform.position.y;
        moveSpeed = 5;

        moveAudio.clip = AssetBundleManager.Instance.LoadAsset("Sounds", "BattleGround", "towerMove_rock01") as AudioClip;
        moveAudio.volume = SoundManager.soundConfig.isOpenMusicEffect ? SoundManager.soundConfig.musicEffectVolume : 0;
    }

    private void Update()
    {
        if (!isMove && inertia <= 0)
            return;

        // Past the upper limit of -4.6 the tower is put back 0.1 inside, and both drive and drift
        // directions flip, so it bounces rather than sticking.
        if (transform.position.y > -4.6f)
        {
            Vector3 pos = transform.position;
            pos.y = -4.7f;
            transform.position = pos;
            moveSpeed = -moveSpeed;
            inertiaDirection = -inertiaDirection;
            height = -4.7f;
        }

        if (transform.position.y < -10.5f)
        {
            Vector3 pos = transform.position;
            pos.y = -10.4f;
            transform.position = pos;
            moveSpeed = -moveSpeed;
            inertiaDirection = -inertiaDirection;
            height = -10.4f;
        }

        if (isMove)
        {
            height += moveSpeed * Time.deltaTime;
        }

        if (inertia > 0)
        {
            height += inertia * inertiaDirection * Time.deltaTime;
            // Drift starts at 5 after MoveStop and falls by 4 per second, so it lasts 1.25 s and
            // covers about 3.1 units.
            inertia -= 4 * Time.deltaTime;
            if (inertia <= 0)
            {
                inertia = 0;
                moveAudio.Stop();
            }
        }

        transform.position = new Vector3(transform.position.x, height, transform.position.z);
    }

    /// <summary>
    /// 开始移动
    /// </summary>
    public void MoveStart()
    {
        inertia = 0;
        isMove = true;
        moveAudio.Play();

    }

    /// <summary>
    /// 停止移动
    /// </summary>
    public void MoveStop()
    {
        // The speed's sign may have been flipped by a bounce, so the drift continues in the
        // current direction.
        inertia = Mathf.Abs(moveSpeed);
        inertiaDirection = Mathf.Sign(moveSpeed);
        isMove = false;
    }

}
