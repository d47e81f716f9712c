/*
 * On state entry, clears isAnimationReady and isAnimationToBeEnd, undoing what the toy actions and
 * StopPlaying set.
 */
using UnityEngine;

public class ToyEndBehaviour : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("isAnimationReady", false);
        animator.SetBool("isAnimationToBeEnd",false);
    }
}
