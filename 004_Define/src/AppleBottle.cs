using DG.Tweening;
using UnityEngine;

/// <summary>
/// An apple target that drops from InitPos under simulated gravity until it lands on the collider
/// below.
/// </summary>
[AddComponentMenu("NewNovice/Bottle/AppleBottle")]
public class AppleBottle : Bottle
{
    public Transform InitPos;
    Vector3 down;
    /// <summary>
    /// Fall phase: 0 not started, 1 falling, 2 landed and settled.
    /// </summary>
    int isMoveDown;

    protected override void Start()
    {
        base.Start();
    }

    public override void Show(int coin)
    {
        this.coin = coin;
        transform.position = InitPos.position;
        gameObject.SetActive(true);
        isTrigger = true;
        isMoveDown = 0;
        // Restarts fall speed at 4 units/s on every Show, so a reused apple does not keep an
        // earlier fall's speed.
        down = new Vector3(0f, 4f, 0f);
    }

    protected override void PlayAudioClip()
    {
        SoundManager.instance.Play("appleHit");
    }

    void Update()
    {
        if (isMoveDown == 2)
            return;
        RaycastHit raycastHit;
        Physics.Raycast(transform.position, Vector3.down, out raycastHit, 1f);
        if (raycastHit.collider == null)
        {
            isMoveDown = 1;
            down.y += 3f * Time.deltaTime;
            transform.position -= down * Time.deltaTime;
        }
        else
        {
            // Ground under it before any fall has started means no fall is done, so nothing moves.
            if (isMoveDown != 1)
                return;
            MoveDown(raycastHit.point);
        }
    }

    void MoveDown(Vector3 vec)
    {
        down.y += 5f * Time.deltaTime;
        transform.position -= down * Time.deltaTime;
        // Snaps to the hit point once within 0.1 units above it or anywhere below it, so that a
        // large step does not leave it short of the surface or inside it.
        if (transform.position.y - vec.y < 0.1f)
        {
            isMoveDown = 2;
            transform.position = vec;
        }
    }
}
