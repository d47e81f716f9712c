/*
 * Does the same as LeftSideRotate for the right-side state: Toy and ToysBtn colliders are off
 * between state enter and exit.
 */
using UnityEngine;

public class RightSideRotate : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        for (int i = 0; i < BabyGymManager.instance.Toy.Length; i++)
        {
            BabyGymManager.instance.Toy[i].enabled = false;
        }

        for (int i = 0; i < BabyGymManager.instance.ToysBtn.Length; i++)
        {
            BabyGymManager.instance.ToysBtn[i].enabled = false;
        }
    }

    /// <summary>
    /// Re-enables every collider, whatever state it was in before the Animator entered this state.
    /// </summary>
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        for (int i = 0; i < BabyGymManager.instance.Toy.Length; i++)
        {
            BabyGymManager.instance.Toy[i].enabled = true;
        }

        for (int i = 0; i < BabyGymManager.instance.ToysBtn.Length; i++)
        {
            BabyGymManager.instance.ToysBtn[i].enabled = true;
        }
    }
}
