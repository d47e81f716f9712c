/*
 * Drives the baby's Animator. It fires a sleep trigger four seconds after Start and plays a
 * one-time finger grab animation, followed by idle and a hand collider move. On each IK pass it
 * reaches the dragged hand toward its target or turns the head toward the toy. It reads the mode
 * from valsato_button_manager, the dragged hand and the toy flag from Draggggg's statics, and the
 * toy count from progress_manager_valsato.
 */
using UnityEngine;

public class ik_movement : MonoBehaviour
{
	public static ik_movement instance;
	Animator _animator;
	public Transform toy;
	public Transform left_Target;
	public Transform right_Target;
	public bool is_ik;
	public float Weight = 0.3f;
	int reacted_toy_pid;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		// The trigger fires four seconds after Start returns, so _animator is assigned before
		// set_sleep_trigger uses it.
		Invoke("set_sleep_trigger", 4f);
		_animator = GetComponent<Animator>();
	}

	void set_sleep_trigger()
	{
		_animator.SetTrigger("go_back_sleep");
	}

	void start_idal_anim()
	{
		_animator.SetTrigger("set_idle");
		// Three seconds after idle, which is eleven seconds after the grab trigger, wake_up is set
		// and both hand colliders move to their second poses.
		Invoke("scale_hand_collider",3f);
	}

	void scale_hand_collider()
	{
		Draggggg.instance.wake_up = true;
		Draggggg.instance.reposition_hand_collider();
	}

	void OnAnimatorIK()
	{
		if(is_ik)
		{
			if(valsato_button_manager.instance.selected_function.Equals("finger_grabbing"))
			{
				if(Draggggg.hand_name.Equals("r_hand"))
				{
					start_finger_grabbing_anim();
					_animator.SetIKPositionWeight(AvatarIKGoal.RightHand, Weight);
					// The target's local position is used as the IK goal, blended at Weight, which
					// defaults to 0.3.
					_animator.SetIKPosition(AvatarIKGoal.RightHand, right_Target.localPosition);
				}
				else if(Draggggg.hand_name.Equals("l_hand"))
				{
					start_finger_grabbing_anim();
					_animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, Weight);
					_animator.SetIKPosition(AvatarIKGoal.LeftHand, left_Target.localPosition);
				}
			}

			if(valsato_button_manager.instance.selected_function.Equals("toy_lookat"))
			{
				if(Draggggg.toy_flag == 1)
				{
					_animator.SetLookAtWeight(Weight);
					_animator.SetLookAtPosition (toy.position);
				}

				// This runs on every IK pass, so reacted_toy_pid lets the smile trigger and voice play
				// once for each of these counts.
				if((progress_manager_valsato.Instance.toy_lookat_pid == 1 || progress_manager_valsato.Instance.toy_lookat_pid == 4 ||
				   progress_manager_valsato.Instance.toy_lookat_pid == 7) && reacted_toy_pid != progress_manager_valsato.Instance.toy_lookat_pid)
				{
					reacted_toy_pid = progress_manager_valsato.Instance.toy_lookat_pid;
					_animator.SetTrigger("smile_flag");
					AudioManager.Instance.audioSource_Ambience.Stop();
					AudioManager.Instance.PlayVocalAudio(audio_manager_valsato.instance.baby_smile);
				}
				// At a count of ten, the looping baby clip starts once.
				if(progress_manager_valsato.Instance.toy_lookat_pid == 10 && reacted_toy_pid != 10)
				{
					reacted_toy_pid = 10;
					AudioManager.Instance.Playloopable_Audio(audio_manager_valsato.instance.baby);
				}
			}
		}
	}

	void start_finger_grabbing_anim()
	{
		// The shared finger_grabbing counter lets this fire a single time; later IK passes skip
		// it.
		if(valsato_button_manager.instance.finger_grabbing == 0)
		{
			valsato_button_manager.instance.finger_grabbing = 1;
			_animator.SetTrigger("finger_grabbing");
			Invoke("start_idal_anim",8f);
		}
	}

	public void manage_smile()
	{
		_animator.SetTrigger("smile_flag");
	}
}
