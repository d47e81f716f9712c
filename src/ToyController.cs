/*
 * StopPlaying keeps InputX off for 4.5 s and, 3 s in, sets "isAnimationToBeEnd" on the Animator
 * last stored by ToyStopBehaviour; ToyEndedHere starts it by name.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using AIS;

public class ToyController : MonoBehaviour {

    public static ToyController Instance;

    ToyController() {
        Instance = this;
    }

	public void ToyEndedHere () {

        StartCoroutine("StopPlaying");

	}


    static IEnumerator StopPlaying()
    {
        InputX.enabled = false;
        yield return new WaitForSeconds(3f);
        ToyStopBehaviour._animator.SetBool("isAnimationToBeEnd", true);
        yield return new WaitForSeconds(1.5f);
        InputX.enabled = true;
    }
}
