/*
 * While the Animator state carrying this behaviour runs, every collider in
 * BabyGymManager.instance's Toy and ToysBtn arrays is disabled; leaving the state re-enables them.
 */
using UnityEngine;

public class LeftSideRotate : StateMachineBehaviour 
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Reads BabyGymManager.instance, which is assigned only in BabyGymManager.Start.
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
    /// Every collider is enabled on exit, including Toy colliders that a running hand coroutine had
    /// switched off.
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
