/*
 * Drag handler shared by the draggable objects in the scene; it picks its behaviour from the mode
 * string in valsato_button_manager.instance.selected_function and from its own GameObject's name.
 * OnMouseDown records the drag depth and turns on ik_movement's IK. OnMouseDrag moves the object
 * and schedules timed progress, sound and particle callbacks by name through Invoke. OnMouseUp
 * snaps objects back and cancels the pending progress callbacks. The static fields hand_name,
 * toy_flag and finger_flag are shared by every instance and are read by ik_movement to choose
 * which hand to pose and whether to look at the toy.
 */
using UnityEngine;
using DG.Tweening;

public class Draggggg : MonoBehaviour
{
	/// <summary>
	/// Holds whichever instance ran Awake last; ik_movement uses it to set wake_up and to
	/// reposition the hand colliders.
	/// </summary>
	public static Draggggg instance;
	Vector3 screenPoint;
	public static string hand_name;
	public static int toy_flag;
	public static int finger_flag;
	public static int toy_progress_flag;
	public Transform rub_hand;
    public Transform rub_hand_pos;
	public Transform toy_pos;
	/// <summary>
	/// True while a rattle shake is scheduled, so dragging queues at most one shake at a time.
	/// </summary>
	bool toy_vibrate_flag;
	/// <summary>
	/// True from the moment a grab step is scheduled until finger_grab_progress runs, so each grab
	/// step adds progress once.
	/// </summary>
	bool finger_grab_flag;
	public ParticleSystem rattle_particle;
	public ParticleSystem l_hand_particle;
	public ParticleSystem r_hand_particle;
	public Transform l_hand_pos2;
	public Transform r_hand_pos2;
	public Transform l_hand_pos1;
	public Transform r_hand_pos1;
	public Transform l_hand;
	public Transform r_hand;
	public bool wake_up;
	Vector3 curScreenPoint;
	Vector3 curPosition;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		toy_progress_flag = 0;
		finger_grab_flag = false;
		finger_flag = 1;
		toy_flag = 0;
		hand_name = string.Empty;
	}
	

	void OnMouseDown()
	{
        valsato_button_manager.instance.active_deactive_setting(false);
		// Keeps the object's screen depth in z, so OnMouseDrag can turn the mouse position back
		// into a world point at the same distance from the camera.
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		hand_name = gameObject.name;
		ik_movement.instance.is_ik = true;
	}

	void play_vocal1()
	{
		AudioManager.Instance.Playloopable_Audio(audio_manager_valsato.instance.baby_cry);
	}

	void play_vocal2()
	{
		AudioManager.Instance.PlayVocalAudio(audio_manager_valsato.instance.very_good);
		AudioManager.Instance.Playloopable_Audio(audio_manager_valsato.instance.baby);
	}

	public void reposition_hand_collider()
	{
		l_hand.localScale = l_hand_pos2.localScale;
		l_hand.position = l_hand_pos2.position;
		
		r_hand.localScale = r_hand_pos2.localScale;
		r_hand.position = r_hand_pos2.position;
	}

	void reset_finger_flag()
	{
		finger_flag = 0;
	}

	/// <summary>
	/// Adds one finger step to the progress bar and reopens the gate for the next step.
	/// </summary>
	void finger_grab_progress()
	{
		progress_manager_valsato.Instance.finger_grab_increase_progress();
		finger_grab_flag = false;
	}
	
	void OnMouseDrag()
	{
		curScreenPoint = new Vector3(AIS.InputX.mousePosition.x, AIS.InputX.mousePosition.y,screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);

		if(valsato_button_manager.instance.selected_function.Equals("smile"))
		{
			transform.position = curPosition;
		}

		if(valsato_button_manager.instance.selected_function.Equals("finger_grabbing"))
		{
			// This is scheduled again on every drag frame. finger_flag first drops to 0 one second
			// into a drag, and because the queued calls keep firing, it keeps dropping back to 0
			// after each grab, so a steady drag keeps opening new grab steps.
			Invoke("reset_finger_flag",1f);
			if(finger_flag == 0 && !finger_grab_flag)
			{
				if(hand_name.Equals("l_hand"))
				{
					l_hand_particle.Play();
				}
				else if(hand_name.Equals("r_hand"))
				{
					r_hand_particle.Play();
				}
				
				finger_grab_flag = true;
				finger_flag = 1;
				// Each vocal clip is scheduled only while its flag on the button manager is false,
				// and OnMouseUp does not cancel these calls.
				if(!valsato_button_manager.instance.finger_vocal_flag1)
				{
					valsato_button_manager.instance.finger_vocal_flag1 = true;
					Invoke("play_vocal1",2.2f);
				}
				Invoke("finger_grab_progress",1f);
			if(!valsato_button_manager.instance.finger_vocal_flag2)
			{
				valsato_button_manager.instance.finger_vocal_flag2 = true;
				Invoke("play_vocal2",9f);
			}
			}
			// Any name other than l_hand takes the right-hand branch. The world point's x and z
			// are clamped into a small box and written as the local position, with y fixed at 0.5;
			// for example, an x of -0.5 becomes -0.2.
			if(hand_name.Equals("l_hand"))
			{
			valsato_button_manager.instance.left_hand_ind_flag = true;
			progress_manager_valsato.Instance.hand_ind1.gameObject.SetActive(false);
			if(!valsato_button_manager.instance.right_hand_ind_flag)
			{
				progress_manager_valsato.Instance.hand_ind2.gameObject.SetActive(true);
			}
			valsato_button_manager.instance.stop_hand_in();
			transform.localPosition = new Vector3(Mathf.Clamp(curPosition.x, -0.2f, -0.13f),0.5f,
			                                      Mathf.Clamp(curPosition.z, -6.55f, -6.41f));
			// This is called on every drag frame, so the button re-enable timer restarts and fires
			// ten seconds after the last drag frame.
			progress_manager_valsato.Instance.invoke_enable();
			}
			else
			{
				valsato_button_manager.instance.right_hand_ind_flag = true;
				progress_manager_valsato.Instance.hand_ind2.gameObject.SetActive(false);
				if(!valsato_button_manager.instance.left_hand_ind_flag)
				{
					progress_manager_valsato.Instance.hand_ind1.gameObject.SetActive(true);
				}
				valsato_button_manager.instance.stop_hand_in();
				transform.localPosition = new Vector3(Mathf.Clamp(curPosition.x, 0.11f, 0.15f),0.5f,
															 Mathf.Clamp(curPosition.z, -6.6f, -6.41f));
				progress_manager_valsato.Instance.invoke_enable();
			}
		}

		if(valsato_button_manager.instance.selected_function.Equals("toy_lookat"))
		{
			valsato_button_manager.instance.stop_toy_hand_indication();
			valsato_button_manager.instance.toy_ind_flag = true;
			// toy_progress_flag lets toy_progress fire once per 1.2 s of dragging, and shakes are
			// no longer scheduled once toy_lookat_pid reaches 9.
			if(transform.name.Equals("junjuna toy"))
			{
				if(toy_progress_flag == 0)
				{
					toy_progress_flag = 1;
					Invoke("toy_progress", 1.2f);
				}
				if(!toy_vibrate_flag && progress_manager_valsato.Instance.toy_lookat_pid < 9)
				{
					toy_vibrate_flag = true;
					Invoke("manage_toy_vibrate_flag",1f);
				}
			
			// Setting toy_flag to 1 tells ik_movement to turn the head toward the toy. The toy is
			// held in a narrow band, with y between 1.05 and 1.08 and z between -6.01 and -5.99.
			toy_flag = 1;
			transform.position = new Vector3(Mathf.Clamp(curPosition.x, -0.264f, 0.23f),Mathf.Clamp(curPosition.y, 1.05f, 1.08f),
			                                 Mathf.Clamp(curPosition.z, -6.01f, -5.99f));
			}
		}
	}

	void manage_toy_vibrate_flag()
	{
		toy_vibrate_flag = false;
		AudioManager.Instance.PlayOneShotAduio(audio_manager_valsato.instance.rattle_sound);
		// DOTween punch with a duration of 0.8 s, vibrato 8 and elasticity 1.
		transform.DOPunchRotation(new Vector3(15,15,10),0.8f,8,1f);
		rattle_particle.Play();
	}

	void toy_progress()
	{
		// The rattle line plays only while toy_flag2 is false, but progress is added on every
		// call.
		if(!valsato_button_manager.instance.toy_flag2)
		{
			valsato_button_manager.instance.toy_flag2 = true;
			AudioManager.Instance.PlayVocalAudio(audio_manager_valsato.instance.favourate_rattle);
		}
		progress_manager_valsato.Instance.toy_increase_progress();
		toy_progress_flag = 0;
	}

	void OnMouseUp()
	{
        valsato_button_manager.instance.active_deactive_setting(true);
		if(transform.name.Equals("face_rub_hand"))
		{
			rub_hand.position = rub_hand_pos.position;
		}

		if(transform.name.Equals("junjuna toy"))
		{
			transform.position = toy_pos.position;
		}

		ik_movement.instance.is_ik = false;
		if(valsato_button_manager.instance.selected_function.Equals("finger_grabbing"))
		{
			l_hand_particle.Stop();
			r_hand_particle.Stop();
			// Before the baby wakes, the hand returns to its first rest pose; once ik_movement has
			// set wake_up, both hands move to their second pose through reposition_hand_collider.
			if(transform.name.Equals("l_hand"))
			{
				progress_manager_valsato.Instance.hand_ind1.SetActive(false);
				if(!wake_up)
				{
					transform.position = l_hand_pos1.position;

				}
				else
				{
					reposition_hand_collider();
				}
			}

			else if(transform.name.Equals("r_hand"))
			{
				progress_manager_valsato.Instance.hand_ind2.SetActive(false);
				if(!wake_up)
				{
					transform.position = r_hand_pos1.position;
					
				}
				else
				{
					reposition_hand_collider();
				}
			}
			// Cancelling the pending reset and progress calls means a release less than a second
			// after a grab step adds nothing, and the gates are reset for the next drag.
			CancelInvoke("reset_finger_flag");
			CancelInvoke("finger_grab_progress");
			finger_flag = 1;
			finger_grab_flag = false;
		}

		if(valsato_button_manager.instance.selected_function.Equals("toy_lookat"))
		{
			rattle_particle.Stop();
			toy_flag = 0;
			// Drops any queued toy step or shake, so releasing before 1.2 s adds no toy progress.
			CancelInvoke("toy_progress");
			CancelInvoke("manage_toy_vibrate_flag");
			toy_vibrate_flag = false;
			toy_progress_flag = 0;
		}
	}
}
