using UnityEngine;
using DG.Tweening;

/// <summary>
/// Animator state hook: entering this state shows close_indication[1].
/// </summary>
public class activateIndication2 : StateMachineBehaviour {
	// OnStateEnter is called before OnStateEnter is called on any state inside this state machine
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		openBelt.instance.close_indication [1].SetActive(true);
	}
	
	// OnStateUpdate is called before OnStateUpdate is called on any state inside this state machine
	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		
	}
	
	// OnStateExit is called before OnStateExit is called on any state inside this state machine
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		
	}
	
	// OnStateMove is called before OnStateMove is called on any state inside this state machine
	override public void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		
	}
	
	// OnStateIK is called before OnStateIK is called on any state inside this state machine
	override public void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		
	}
}

/// <summary>
/// Entering this state shows close_indication[2].
/// </summary>
public class activateIndication3 : StateMachineBehaviour {
	// OnStateEnter is called before OnStateEnter is called on any state inside this state machine
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		openBelt.instance.close_indication [2].SetActive(true);
	}
	
	// OnStateExit is called before OnStateExit is called on any state inside this state machine
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
	}
}

/// <summary>
/// Leaving this state shows indication[2].
/// </summary>
public class center_indication : StateMachineBehaviour
{
	// OnStateExit is called before OnStateExit is called on any state inside this state machine
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {

		openBelt.instance.indication [2].SetActive(true);
	}
}

/// <summary>
/// Sets openBelt.isLegsUp, which is a separate field from legsSwipe.isLegsUp.
/// </summary>
public class chkNappyOpen : StateMachineBehaviour {
	
	// OnStateExit is called before OnStateExit is called on any state inside this state machine
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		
		openBelt.isLegsUp = true;
	}
}

/// <summary>
/// The flags are static, so there is one set for the whole program, shared by every animator using
/// this state.
/// </summary>
public class legsSwipe : StateMachineBehaviour {
	
	public static bool isLegsUp;
	public static bool isLegsUp_cotton;
	public static bool isLegsUp_CleanNappy;

	// OnStateEnter is called before OnStateEnter is called on any state inside this state machine
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		
		// Entering clears all three, so they only report what happened during this pass through
		// the state.
		isLegsUp = false;
		isLegsUp_cotton = false;
		isLegsUp_CleanNappy = false;
	}
	
	// OnStateExit is called before OnStateExit is called on any state inside this state machine
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		
		// On exit, whichever drag is active marks the step the legs were raised for.
		if(openBelt.isCottonDrag)
		{
			isLegsUp_cotton = true;
		}

		if(openBelt.isNappyDrag)
		{
			isLegsUp_CleanNappy = true;
		}

		// The swipe flag is consumed here so one swipe counts once. The dirty nappy can be picked
		// up only after that swipe.
		if(openBelt.isSwipe_legs)
		{
			openBelt.isSwipe_legs = false;
			isLegsUp = true;
			openBelt.instance.dirltyNappy.GetComponent<BoxCollider>().enabled = true;
		}
	}
}

public class openLastbelt : StateMachineBehaviour {
	
	public static bool isBeltOpen;
	// OnStateEnter is called before OnStateEnter is called on any state inside this state machine
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		// False while the state plays, true once it exits.
		isBeltOpen = false;
	}
	
	// OnStateExit is called before OnStateExit is called on any state inside this state machine
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		isBeltOpen = true;
	}
}

public class right_indication : StateMachineBehaviour
{
	// OnStateExit is called before OnStateExit is called on any state inside this state machine
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		openBelt.instance.indication [1].SetActive(true);
	}
}

/// <summary>
/// isNormal is true while the legs animator is in its normal-position state.
/// </summary>
public class NormalPos : StateMachineBehaviour {
	
	public static bool isNormal;

	// OnStateEnter is called before OnStateEnter is called on any state inside this state machine
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		isNormal = true;
	}
	
	// OnStateExit is called before OnStateExit is called on any state inside this state machine
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		isNormal = false;
	}
}
