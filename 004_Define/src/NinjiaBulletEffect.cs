/*
 * Plays, shifts 0.5 units toward -z, attaches to the parent and releases after 1.5 seconds.
 */
using UnityEngine;

public class NinjiaBulletEffect : Effect
{
    public override void Play(Transform parent)
    {
        Ps.Play();
        transform.position -= new Vector3(0, 0, 0.5f);
        transform.SetParent(parent);
        Invoke("Destroy",1.5f);
    }
}
