/*
 * Enemy with a sphere collider that just moves forward; it registers BombEffectShow as its bomb
 * effect callback, which picks a sound and pooled effect by death kind, and its Die hides the UI,
 * plays the death sound and effect, then calls Destroy.
 */
using DG.Tweening;
using UnityEngine;

public class Enemy6 : Enemy
{
    protected override void OnAwake()
    {
        base.OnAwake();
        bombEffectShow = BombEffectShow;
    }
    protected override void SetCollider()
    {
        // Runs only while collider is unset; the sphere radius becomes radius, width and heigh for
        // a Circle collider type.
        if (!collider)
        {
            collider = GetComponent<SphereCollider>();
            var c = collider as SphereCollider;
            radius = c.radius;
            width = radius;
            heigh = radius;
            colliderType = ColliderType.Circle;
            base.SetCollider();
        }
    }

    protected override void OnMove()
    {
        ForwardMove();
    }

    void BombEffectShow(BombShape bs, DeadKind deadKind)
    {
        // Only the Cricle bomb shape shows anything here.
        if (bs != BombShape.Cricle)
            return;

        // Damage uses the big round bomb, Slow and Stop share the flash effect, and any other
        // death kind shows nothing.
        switch (deadKind)
        {
            case DeadKind.Damage:
                {
                    SoundManager.instance.Play("roundBom_big");
                    var bone = GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Bomb_Cricle_Monster",
                        transform.position, Quaternion.identity);
                    bone.Play(null, 0.5f);
                }
                break;
            case DeadKind.Slow:
            case DeadKind.Stop:
                {
                    SoundManager.instance.Play("flashBom");
                    var bone = GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Bomb_Magnetism_3",
                        transform.position, Quaternion.identity);
                    bone.Play(null, 0.5f);
                }
                break;
        }
    }

    public override void Die()
    {
        uiDisplay.gameObject.SetActive(false);
        SoundManager.instance.Play("monsterDie_common");
        var effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Monster_die", transform.position, Quaternion.identity);
        effect.Play(null, 1f);
        Destroy();
    }

}
