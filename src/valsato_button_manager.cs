/*
 * Runs a three-mode interaction screen: finger grabbing, toy look-at and smile. Tapping a mode
 * button highlights it by swapping its shader to the zoomer and the others to normal. It enables
 * the matching colliders, stops the other modes' particles and indicator loops, and records the
 * mode in selected_function. Each mode's hint animation is an InvokeRepeating timer that restarts
 * a coroutine by name. Selecting the same mode again skips the particle and timer setup, so loops
 * are not stacked. Start disables all interaction at first: a vocal plays after 6 s and the finger
 * button becomes tappable after 7 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using AIS;
using AIS.Promotion;

public class valsato_button_manager : MonoBehaviour {

	public static valsato_button_manager instance;

	public Transform progress_bar;
	public Transform in_pos;
	public Transform out_pos;
	public Transform toy;

	public Transform left_hand_collider;
	public Transform right_hand_collider;
	public Transform face_collider;

	public string selected_function;
	
	public int finger_grabbing;

	public bool finger_vocal_flag1;
	public bool finger_vocal_flag2;

	public bool toy_flag1;
	public bool toy_flag2;

	public Transform toy_hand_ind;
	public Transform toy_hand_start_pos;
	public Transform toy_hand_end_pos;

	public bool toy_ind_flag;

	public bool rub_hand_vocal_flag;
	public bool rub_hand_flag;

	public Shader normal;
	public Shader zoomer;

	public Transform btn_smile;
	public Transform btn_finger;
	public Transform btn_toy;

	public ParticleSystem btnsmile_particle;
	public ParticleSystem btntoy_particle;
	public ParticleSystem btnfinger_particle;

	public Transform rub_hand_ind;
	public Transform rub_hand_start;
	public Transform rub_hand_end;

	public Transform face_rub_hand;
	public Transform face_rub_hand_pos;

	public GameObject setting; 
	public GameObject level;
	public GameObject sound;

	public bool left_hand_ind_flag = false;
	public bool right_hand_ind_flag = false;

	void Awake ()
	{
		// Application.LoadLevel takes effect after the current frame, so instance is still
		// assigned below even when the promotion scene is loaded.
		if(AISPromotion.Instance == null)
		{
			Application.LoadLevel("AISPromotionScene");
		}

		instance = this;
	}

	/// <summary>
	/// Shows or hides the settings, level and sound buttons together.
	/// </summary>
	public void active_deactive_setting(bool active)
	{
		this.setting.gameObject.SetActive(active);
		this.level.gameObject.SetActive(active);
		this.sound.gameObject.SetActive(active);
	}

	// Use this for initialization
	void Start () 
	{
		face_collider.GetComponent<BoxCollider>().enabled = false;
		left_hand_collider.GetComponent<BoxCollider>().enabled = false;
		right_hand_collider.GetComponent<BoxCollider>().enabled = false;
		btn_finger.GetComponent<BoxCollider>().enabled = false;
		
		// Until this delayed call runs 7 s later, finger grabbing cannot be selected; the first
		// vocal starts 1 s earlier, at 6 s.
		Invoke("enable_finger_grabbing",7);
		rub_hand_ind.gameObject.SetActive(false);
		
		
		face_rub_hand.position = face_rub_hand_pos.position;
		face_rub_hand.gameObject.SetActive(false);
		
		// normal marks an unselected button and zoomer the selected one; each Action_ method
		// assigns one of these to each of the three buttons.
		normal = Shader.Find("NT/Unlit/Color Transparent");
		zoomer = Shader.Find("valsato/Effect/Zoomer");
		
		toy_hand_ind.gameObject.SetActive(false);

		Invoke("play_first_vocal",6.0f);
		
		toy.gameObject.SetActive(false);
		
		finger_grabbing = 0;

		// An empty selected_function means no mode has been picked yet; Action_finger_grabbing
		// uses this to play its intro only on the first selection.
		selected_function = string.Empty;

	}

	void enable_finger_grabbing()
	{
		btn_finger.GetComponent<BoxCollider>().enabled = true;
	}

	// Update is called once per frame
	void Update () 
	{
		// Escape returns to the level selection scene without stopping ambience audio, unlike
		// Action_level.
		if(InputX.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("Level_Scene");
		}
	}

	void play_first_vocal()
	{
		AudioManager.Instance.PlayVocalAudio(audio_manager_valsato.instance.time_to_wake_up);
	}

	void Action_setting()
	{
		AudioManager.Instance.PlayOneShotAduio(audio_manager_valsato.instance.tap_sound);
		valsato_setting_manager.instance.manage_setting_panel();
	}


	void Action_level()
	{
		AudioManager.Instance.audioSource_Ambience.Stop();
		AudioManager.Instance.PlayOneShotAduio(audio_manager_valsato.instance.tap_sound);
		Application.LoadLevel("Level_Scene");
	}

	void Action_sound()
	{
		AudioManager.Instance.PlayOneShotAduio(audio_manager_valsato.instance.tap_sound);
		valsato_setting_manager.instance.manage_sound();
	}
	
	public void stop_toy_hand_indication()
	{
		// StopCoroutine with a string stops only coroutines started by that same string, which is
		// why start_hand_ind starts hand_indication by name.
		CancelInvoke("start_hand_ind");
		StopCoroutine("hand_indication");
		toy_hand_ind.gameObject.SetActive(false);
	}
	
	void start_hand_ind()
	{
		// Stopping first means an earlier sweep is cut short instead of running two tweens at
		// once.
		StopCoroutine("hand_indication");
		StartCoroutine("hand_indication");
	}
	
	/// <summary>
	/// One cycle lasts 2 s, 1 s to the end point and 1 s back, matching the 2 s InvokeRepeating
	/// period. It also turns off the face and hand colliders on every cycle.
	/// </summary>
	IEnumerator hand_indication()
	{
		face_collider.GetComponent<BoxCollider>().enabled = false;
		left_hand_collider.GetComponent<BoxCollider>().enabled = false;
		right_hand_collider.GetComponent<BoxCollider>().enabled = false;
		
		toy_hand_ind.DOMove(toy_hand_end_pos.position, 1);
		yield return new WaitForSeconds(1);
		
		toy_hand_ind.DOMove(toy_hand_start_pos.position, 1);
		
	}

	void Action_toy_lookat()
	{
		stop_hand_in();
		btnfinger_particle.Stop();
		btnsmile_particle.Stop();
		cancel_rub_hand();
		face_rub_hand.gameObject.SetActive(false);
		progress_manager_valsato.Instance.cancel_enable();
		
		btn_finger.GetComponent<Renderer>().material.shader = normal;
		btn_smile.GetComponent<Renderer>().material.shader = normal;
		// The shader swap happens on every tap, even when toy look-at is already selected.
		btn_toy.GetComponent<Renderer>().material.shader = zoomer;
		
		if(!selected_function.Equals("toy_lookat"))
		{
			btntoy_particle.Play();
			AudioManager.Instance.PlayAmbienceBGAudio(audio_manager_valsato.instance.particle_sound);
			
			toy_hand_ind.gameObject.SetActive(true);
			
			toy_hand_ind.position = toy_hand_start_pos.position;
			
			// A 0 s delay starts the first sweep at once.
			InvokeRepeating("start_hand_ind",0.0f,2.0f);
		}
		
		progress_manager_valsato.Instance.hand_ind1.SetActive(false);
		progress_manager_valsato.Instance.hand_ind2.SetActive(false);
		
		AudioManager.Instance.PlayOneShotAduio(audio_manager_valsato.instance.tap_sound);
		
		if(!selected_function.Equals("toy_lookat"))
		{
			if(!toy_flag1)
			{
				toy_flag1 = true;
			}
			
			// The toy is placed at a fixed world position each time this mode is entered from
			// another mode.
			toy.position = new Vector3(0.26f, 0.97f, -5.94f);
			toy.gameObject.SetActive(true);
			
			selected_function = "toy_lookat";
		}
	}
	
	public void stop_hand_in()
	{
		CancelInvoke("hand_in");
		// Stops the hand_ind coroutine that hand_in starts by name.
		StopCoroutine("hand_ind");
	}
	
	void hand_in(){
		
		StopCoroutine("hand_ind");
		StartCoroutine("hand_ind");
	}
	
	/// <summary>
	/// Shows hand_ind2 for 2 s, then hand_ind1 for 2 s; repeated every 5 s, each cycle ends with 1
	/// s of hand_ind1 visible before the next restart.
	/// </summary>
	IEnumerator hand_ind(){
		
		progress_manager_valsato.Instance.hand_ind1.SetActive(false);
		progress_manager_valsato.Instance.hand_ind2.SetActive(true);
		
		yield return new WaitForSeconds(2.0f);
		
		progress_manager_valsato.Instance.hand_ind2.SetActive(false);
		progress_manager_valsato.Instance.hand_ind1.SetActive(true);
		
		yield return new WaitForSeconds(2.0f);
	}

	void Action_finger_grabbing()
	{
		face_collider.GetComponent<BoxCollider>().enabled = false;
		left_hand_collider.GetComponent<BoxCollider>().enabled = true;
		right_hand_collider.GetComponent<BoxCollider>().enabled = true;
		
		btntoy_particle.Stop();
		btnsmile_particle.Stop();
		cancel_rub_hand();
		face_rub_hand.gameObject.SetActive(false);
		
		btn_finger.GetComponent<Renderer>().material.shader = zoomer;
		btn_smile.GetComponent<Renderer>().material.shader = normal;
		btn_toy.GetComponent<Renderer>().material.shader = normal;
		
		stop_toy_hand_indication();
		
		AudioManager.Instance.PlayOneShotAduio(audio_manager_valsato.instance.tap_sound);
		
		toy.gameObject.SetActive(false);

		// On the first selection of any mode through this path, the intro vocal plays and the
		// progress bar slides in over 1 s.
		if(selected_function.Equals(string.Empty)) // first time
		{
			AudioManager.Instance.PlayVocalAudio(audio_manager_valsato.instance.get_up_my_dear);
			progress_bar.DOMove(in_pos.position,1);
		}
		
		if(!selected_function.Equals("finger_grabbing"))
		{
			btnfinger_particle.Play();
			AudioManager.Instance.PlayAmbienceBGAudio(audio_manager_valsato.instance.particle_sound);
			
			// hand_in runs now and then every 5 s until stop_hand_in cancels it; Action_toy_lookat
			// and Action_smile call stop_hand_in.
			InvokeRepeating("hand_in",0.0f,5.0f);
		}
		
		selected_function = "finger_grabbing";
	}
	
	public void move_progressbar_up(){
		// Slides the progress bar to out_pos over 1 s, the reverse of the slide in.
		progress_bar.DOMove(out_pos.position,1);
	}

	IEnumerator start_rub_hand_ind()
	{
		// A 0.5 s stroke out and a 0.5 s stroke back fill the 1 s period of move_rub_hand.
		rub_hand_ind.DOMove(rub_hand_end.position,0.5f);
		yield return new WaitForSeconds(0.5f);
		rub_hand_ind.DOMove(rub_hand_start.position,0.5f);	
	}
	
	void move_rub_hand()
	{
		StopCoroutine("start_rub_hand_ind");
		StartCoroutine("start_rub_hand_ind");
	}

	public void cancel_rub_hand()
	{
		CancelInvoke("move_rub_hand");
		StopCoroutine("start_rub_hand_ind");

		// Besides stopping the loop, this hides the rub indicator; both other modes call it.
		rub_hand_ind.gameObject.SetActive(false);
	}
	
	void Action_smile()
	{
		stop_hand_in();
		
		// Copies the local position of face_rub_hand, not its world position.
		rub_hand_ind.localPosition = face_rub_hand.localPosition;
		
		left_hand_collider.GetComponent<BoxCollider>().enabled = false;
		right_hand_collider.GetComponent<BoxCollider>().enabled = false;
		face_collider.GetComponent<BoxCollider>().enabled = true;
		
		btnfinger_particle.Stop();
		btntoy_particle.Stop();
		
		face_rub_hand.gameObject.SetActive(true);
		
		if(!selected_function.Equals("smile"))
		{
			btnsmile_particle.Play();
			AudioManager.Instance.PlayAmbienceBGAudio(audio_manager_valsato.instance.particle_sound);
			
			rub_hand_ind.gameObject.SetActive(true);
			// The first stroke starts 0.7 s later, after this 0.5 s tween toward rub_hand_start
			// has finished.
			rub_hand_ind.DOMove(rub_hand_start.position,0.5f);
			InvokeRepeating("move_rub_hand",0.7f,1.0f);
			
		}
		
		// The rub-on-face vocal plays only once per lifetime of this component, however often
		// smile is selected.
		if(!rub_hand_vocal_flag)
		{
			rub_hand_vocal_flag = true;
			AudioManager.Instance.PlayVocalAudio(audio_manager_valsato.instance.rub_hand_on_face);
		}
		
		progress_manager_valsato.Instance.cancel_enable();
		
		btn_finger.GetComponent<Renderer>().material.shader = normal;
		btn_smile.GetComponent<Renderer>().material.shader = zoomer;
		btn_toy.GetComponent<Renderer>().material.shader = normal;
		
		stop_toy_hand_indication();
		
		progress_manager_valsato.Instance.hand_ind1.SetActive(false);
		progress_manager_valsato.Instance.hand_ind2.SetActive(false);
		
		AudioManager.Instance.PlayOneShotAduio(audio_manager_valsato.instance.tap_sound);
		
		toy.gameObject.SetActive(false);
		
		selected_function = "smile";
	}
	
}
