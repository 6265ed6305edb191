/*
 * Sets an Animator's speed so that the current layer-0 clip plays in tarPlayTime seconds, and
 * resets the speed to 1 when idle.
 */
using UnityEngine;

public class TestHero : MonoBehaviour
{
    public Animator ani;
    private float tarPlayTime = 1;

    void Start()
    {
        
    }

    void Update()
    {
    
    }

    public void InIdle()
    {
        if (ani.speed != 1)
        {
            ani.speed = 1;
        }
    }
    public void ReloadStart()
    {
        SetSpeedByTime();
    }
    public void SetSpeedByTime()
    {
        
        AnimationClip n = ani.GetCurrentAnimatorClipInfo(0)[0].clip;
        float length = n.length;
        // For example, a 2 s clip with tarPlayTime 1 gives speed 2, so it finishes in 1 s.
        ani.speed = length / tarPlayTime;
    }
}
