/*
 * During the animator's IK pass, bends the left and/or right hand 30 percent of the way toward its
 * target while the static flags that DragManagerRoom raises on grab are true; Start clears both
 * flags.
 */
using UnityEngine;

public class IKManager : MonoBehaviour {

	public GameObject LeftTarget;
	public GameObject RightTarget;

	Animator anim;

	public static bool isIKLeft;
	public static bool isIKRight;

	void Start () {
		isIKLeft = false;
		isIKRight = false;

		anim = GetComponent<Animator>();
	
	}
	void OnAnimatorIK () 
	{
		Debug.Log("IK");
		
		if(isIKLeft)
		{
			anim.SetIKPositionWeight(AvatarIKGoal.LeftHand, 0.3f);
			anim.SetIKPosition(AvatarIKGoal.LeftHand, LeftTarget.transform.position);
		}
		if(isIKRight)
		{
			Debug.Log("IKEnabled");
			anim.SetIKPositionWeight(AvatarIKGoal.RightHand, 0.3f);
			anim.SetIKPosition(AvatarIKGoal.RightHand, RightTarget.transform.position);	
		}
	}
}
