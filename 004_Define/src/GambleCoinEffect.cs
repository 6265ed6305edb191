/*
 * Spinning coin that is tossed and then pulled into a target. Play(parent, normal) sets the sign
 * of gravity, a random sideways speed and the pull speed; Play(parent) does nothing. Each frame
 * the coin spins around Y, and Move runs a two-phase flight. Phase 0 falls under gravity until |y|
 * reaches targetY. Phase 1 speeds toward target and, within 0.3 units, plays a sound and returns
 * the coin to GenericityPool.
 */
using UnityEngine;

public class GambleCoinEffect : Effect
{
    [SerializeField]
    float rotateSpeed;

    int moveIndex;
    Vector3 moveSpeed;
    float adsorbSpeed;

    float gravity = 50;
    float targetY;
    Vector3 target;

    public override void Play(Transform parent)
    {
    }

    public override void Play(Transform parent,float normal)
    {
        // Here the second argument is a sign, not a delay: 1 keeps gravity pulling down, and -1
        // makes the coin fall upward.
        gravity = Mathf.Abs(gravity) * normal;
       
        moveIndex = 0;
        // This is the int overload of Random.Range, so the sideways speed is a whole number from
        // -7 to 6.
        moveSpeed = Vector3.right * Random.Range(-7, 7);
        adsorbSpeed = 20;
    }

    void Update()
    {
        transform.Rotate(Vector3.up * rotateSpeed * Time.deltaTime);
        Move();
    }

    void Move()
    {
        switch (moveIndex)
        {
            case 0:
                moveSpeed.y -= gravity * Time.deltaTime;
                transform.position += moveSpeed * Time.deltaTime; 

                if (Mathf.Abs(transform.position.y) <= targetY)
                {
                    moveIndex = 1;
                    moveSpeed = (target - transform.position).normalized;
                }
                break;
            case 1:
                // Pull speed starts at 20 and grows by 20 each second.
                adsorbSpeed += 20 * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, target, adsorbSpeed * Time.deltaTime);

                if (Vector3.Distance(transform.position, target) < 0.3f)
                {
                    SoundManager.instance.Play("goldAdd");
                    GenericityPool<Effect>.SaveGameObject(this);
                }
                break;
        }
    }
}
