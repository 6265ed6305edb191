/*
 * One-shot particle effect that reparents only to a different non-null parent and releases itself
 * after 1.5 seconds, or after the given delay with the two-argument overload.
 */
using UnityEngine;

public class CommonEffect : Effect
{
    public override void Play(Transform parent)
    {
        Ps.Play();

        if (parent != null && transform.parent != parent)
        {
            transform.SetParent(parent);
        }

        Invoke("Destroy", 1.5f);
    }

    public override void Play(Transform parent, float delay)
    {
        base.Play(parent, delay);
    }
}
