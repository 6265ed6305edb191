/*
 * Plays the Blackman fire-ready sound each time the animator enters the attached state.
 */
using UnityEngine;

public class BlackmanFireReady : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        SoundManager.instance.Play("Blackman_fireReady");
    }
}
