/*
 * Bomb ring effect that finds its child particle systems in Awake and immediately plays itself at
 * size 10, releasing after 0.5 seconds. Play(Transform) does nothing.
 */
using UnityEngine;

public class CircleBombEffect : Effect
{
    ParticleSystem partic;
    ParticleSystem guanghuan;
    ParticleSystem guanghuan1;
    ParticleSystem lighting;

    void Awake()
    {
        partic = GetComponent<ParticleSystem>();
        guanghuan = transform.Find("guanghuan").GetComponent<ParticleSystem>();
        guanghuan1 = transform.Find("guanghuan (1)").GetComponent<ParticleSystem>();
        lighting = transform.Find("lightning").GetComponent<ParticleSystem>();

        Play(10);
    }

    public override void Play(Transform parent)
    {
    }

    public void Play(float size)
    {
        // Both rings and the lightning derive from one size. Size 10 gives ring start sizes of 10
        // and about 8.33 (10 / 1.2), and a lightning radius of 5. Module structs write through to
        // their particle system.
        var mian = guanghuan.main;
        mian.startSizeMultiplier = size;
        mian = guanghuan1.main;
        mian.startSizeMultiplier = size / 1.2f;

        var shape = lighting.shape;
        shape.radius = size / 2;
        partic.Play();
        Invoke("Destroy", 0.5f);
    }
}
