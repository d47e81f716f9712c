/*
 * Holds the three task counters and their bars, animates each bar by raising its material's
 * _CutOff float, and decides when a task is done. Draggggg and manage_smile_anim call the increase
 * methods; each one bumps a counter and starts a coroutine that eases the bar to its new level.
 * The finger and toy bars use ten steps of 0.1, and the smile bar uses five steps of 0.2. The
 * coroutines share bar_flag, which is set near the top of the last step and must be true before a
 * task is closed, its button dimmed and check_status called. When all three tasks are done, the
 * win effects play, the panel moves up and Level_Scene is loaded.
 */
using UnityEngine;
using System.Collections;

public class progress_manager_valsato : MonoBehaviour
{
	public Transform finger_grabbing_progress;
	public Transform smile_progress;
	public Transform toy_lookat_progress;
	public int finger_pid;
	public int smile_pid;
	public int toy_lookat_pid;
	public Transform btn_finger;
	public Transform btn_smile;
	public Transform btn_toy;
	public ParticleSystem task_complete;
	public ParticleSystem small_task_particle;
	public Transform toy;
	public GameObject hand_ind1;
	public GameObject hand_ind2;
	public GameObject face_rub_hand;
	/// <summary>
	/// Set only while the final step of a bar animates past 0.97 or 0.98; the completion checks
	/// require it and then clear it.
	/// </summary>
	bool bar_flag;
	public bool toy_task;
	public bool finger_task;
	public bool rub_hand_task;

	public static progress_manager_valsato Instance;
	
	void Awake()
	{
		Invoke("enable_finger_grabbing",2f);
		hand_ind1.SetActive(false);
		hand_ind2.SetActive(false);
		// Dims the toy and smile buttons at start; enable_obj restores them later.
		disable_obj(btn_toy);
		Instance = this;
		disable_obj(btn_smile);
		bar_flag = false;
	}
	
	public IEnumerator ShowProgressBar(int id, Transform bar)
	{
		// The flag is cleared first, so a step below 10, or any id above 10 that matches no
		// branch, cannot close a task.
		bar_flag = false;
		if(id == 1)
		{
			// Eases _CutOff from its current value toward id/10 by 0.005 each frame, so going from
			// 0.3 to 0.4 takes about 20 frames; if the material already sits above the target, the
			// loop is skipped.
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.1f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			// The last value written by the loop stays just under the target, so the exact value
			// is set afterwards.
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.1f);
		}
		else if(id == 2)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.2f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.2f);
		}
		else if(id == 3)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.3f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.3f);
		}
		else if(id == 4)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.4f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.4f);
		}
		else if(id == 5)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.5f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.5f);
		}
		else if(id == 6)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.6f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.6f);
		}
		else if(id == 7)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.7f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.7f);
		}
		else if(id == 8)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.8f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.8f);
		}
		else if(id == 9)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.9f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.9f);
		}
		else if(id == 10)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 1)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				// bar_flag turns on during the last few frames of the tenth step, before the loop
				// ends.
				if( f >= 0.97f)
				{
					bar_flag = true;
				}
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 1f);
		}

		// Both checks read the same bar_flag whichever bar started this coroutine, and clearing
		// the flag in the first branch keeps a single pass from closing two tasks.
		if(toy_lookat_pid >= 10 && !toy_task)
		{
			if(bar_flag)
			{
				AudioManager.Instance.audioSource_SFX.Stop();
				bar_flag = false;
				toy.gameObject.SetActive(false);
				// The toy is hidden now, and IK and the settings come back one second later in
				// toy_final_setting.
				Invoke("toy_final_setting", 1f);
				toy_task = true;
				// Takes the shader from valsato_button_manager.instance.normal so the finished
				// button loses its highlight.
				btn_toy.GetComponent<Renderer>().material.shader = valsato_button_manager.instance.normal;
				disable_obj(btn_toy);
				check_status();
			}
		}
		if(finger_pid >= 10 && !finger_task)
		{
			if(bar_flag)
			{
				valsato_button_manager.instance.stop_hand_in();
				bar_flag = false;
				hand_ind1.SetActive(false);
				hand_ind2.SetActive(false);
				finger_task = true;
				btn_finger.GetComponent<Renderer>().material.shader = valsato_button_manager.instance.normal;
				disable_obj(btn_finger);
				// Clearing selected_function ends finger mode, and disabling both hand colliders
				// stops further hand drags.
				valsato_button_manager.instance.selected_function = string.Empty;
				valsato_button_manager.instance.active_deactive_setting(true);
				ik_movement.instance.is_ik = false;
				valsato_button_manager.instance.left_hand_collider.GetComponent<BoxCollider>().enabled = false;
				valsato_button_manager.instance.right_hand_collider.GetComponent<BoxCollider>().enabled = false;
				check_status();
			}
		}
	}

	void play_particle_sound()
	{
		AudioManager.Instance.PlayOneShotAduio(audio_manager_valsato.instance.particle_sound);
	}

	void stop_particle()
	{
		task_complete.Stop();
		small_task_particle.Stop();
	}

	/// <summary>
	/// Uses the same easing as ShowProgressBar, but in five steps of 0.2 with a threshold of 0.98,
	/// and it does not clear bar_flag first.
	/// </summary>
	public IEnumerator ShowProgress(int id, Transform bar)
	{
		if(id == 1)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.2f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.2f);
		}
		else if(id == 2)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.4f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.4f);
		}
		else if(id == 3)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.6f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.6f);
		}
		else if(id == 4)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 0.8f)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 0.8f);
		}
		else if(id == 5)
		{
			float f = bar.GetComponent<Renderer>().material.GetFloat("_CutOff");
			while (f <= 1)
			{
				yield return new WaitForEndOfFrame ();
				bar.GetComponent<Renderer>().material.SetFloat("_CutOff", f);
				if( f >= 0.98f)
				{
					bar_flag = true;
				}
				f += 0.005f;
			}
			bar.GetComponent<Renderer>().material.SetFloat("_CutOff", 1f);
		}

		// The smile task closes only once smile_pid reaches 5 and the final step has set the flag.
		if(smile_pid >= 5 && !rub_hand_task)
		{
			if(bar_flag)
			{
				AudioManager.Instance.audioSource_SFX.Stop();
				bar_flag = false;
				ik_movement.instance.is_ik = false;
				face_rub_hand.SetActive(false);
				valsato_button_manager.instance.active_deactive_setting(true);
				rub_hand_task = true;
				btn_smile.GetComponent<Renderer>().material.shader = valsato_button_manager.instance.normal;
				disable_obj(btn_smile);
				check_status();
			}
		}
	}

	void disable_obj(Transform obj)
	{
		// Half alpha and a disabled collider mark a button as unavailable; enable_obj reverses
		// both.
		Color color = obj.GetComponent<Renderer>().material.color;
		color.a = 0.5f;
		obj.GetComponent<Renderer>().material.color = color;
		obj.GetComponent<BoxCollider>().enabled = false;
	}
	
	public void cancel_enable()
	{
		CancelInvoke("enable_obj");
	}
	
	/// <summary>
	/// Restarts the ten-second timer, so enable_obj runs ten seconds after the most recent call.
	/// </summary>
	public void invoke_enable()
	{
		CancelInvoke("enable_obj");
		Invoke("enable_obj",10f);
	}
	
	void enable_obj()
	{
		Color color ;
		// Buttons for tasks that have reached their full count stay dimmed.
		if(smile_pid < 5)
		{
		color = btn_smile.GetComponent<Renderer>().material.color;
		color.a = 1f;
		btn_smile.GetComponent<Renderer>().material.color = color;
		btn_smile.GetComponent<BoxCollider>().enabled = true;
		}
		
		if(toy_lookat_pid < 10)
		{
		color = btn_toy.GetComponent<Renderer>().material.color;
		color.a = 1f;
		btn_toy.GetComponent<Renderer>().material.color = color;
		btn_toy.GetComponent<BoxCollider>().enabled = true;
		}
	}


	public void finger_grab_increase_progress()
	{
		// The counter goes up first, and the new value picks the bar level; for example, the third
		// call eases the finger bar to 0.3.
		finger_pid = finger_pid + 1;
		StartCoroutine(ShowProgressBar(finger_pid, finger_grabbing_progress));
	}
	
	public void smile_increase_progress()
	{
		smile_pid = smile_pid + 1;
		StartCoroutine(ShowProgress(smile_pid, smile_progress));
	}
	
	public void toy_increase_progress()
	{
		toy_lookat_pid = toy_lookat_pid + 1;
		StartCoroutine(ShowProgressBar(toy_lookat_pid, toy_lookat_progress));
	}

	void toy_final_setting()
	{
		ik_movement.instance.is_ik = false;
		valsato_button_manager.instance.active_deactive_setting(true);
	}

	void check_status()
	{
		// Runs after each finished task, and only the completion of the third task takes the win
		// branch.
		if(toy_task && finger_task && rub_hand_task)
		{
			// win logic
			task_complete.Play();
			AudioManager.Instance.PlayOneShotAduio(audio_manager_valsato.instance.particle_sound);
			AudioManager.Instance.PlayVocalAudio(audio_manager_valsato.instance.very_good);
			Invoke("stop_particle",3.5f);
			Instance.hand_ind1.SetActive(false);
			Instance.hand_ind2.SetActive(false);
			// Two seconds after the win, the panel moves up; 1.8 s later the audio stops, the
			// counters reset and Level_Scene is loaded.
			StartCoroutine("move_progress_panel");
		}
		else
		{
			// task done
			small_task_particle.Play();
			Invoke("play_particle_sound",0f);
			Invoke("stop_particle",3.5f);
		}
	}

	IEnumerator move_progress_panel()
	{
		yield return new WaitForSeconds(2f);
        valsato_button_manager.instance.move_progressbar_up();
		yield return new WaitForSeconds(1.8f);
		AudioManager.Instance.audioSource_Ambience.Stop();
		AudioManager.Instance.audioSource_SFX.Stop();
        // The counters are zeroed before the scene loads.
        finger_pid = 0;
        smile_pid = 0;
        toy_lookat_pid = 0;
		Application.LoadLevel("Level_Scene");
	}
}
