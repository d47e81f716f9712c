/*
 * Stores the Animator entering its state in a static field that ToyController.StopPlaying writes
 * to; the field is null until such a state is entered.
 */
using UnityEngine;
using DG.Tweening;

public class ToyStopBehaviour : StateMachineBehaviour
{

    public static Animator _animator;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        _animator = animator;
    }
}
