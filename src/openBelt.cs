/*
 * Drives a diaper-change sequence stage by stage. Tapping belts opens the nappy through animator
 * bools, and a tap on the swipe point lifts the legs. Dragged cotton wipes the dirt until its
 * alpha falls below zero, then is dropped in the bin. A clean nappy is dragged into place, and
 * tapping the close belts ends the level. Update polls static flags set here and in legsSwipe,
 * openLastbelt, NormalPos and drag_lanrirel to move hints between stages; each flag is cleared
 * once consumed, so its step runs once. Drag start and end events from drag_lanrirel hide and
 * restore the UI and return released objects to their rest positions.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using AIS;

public class openBelt : MonoBehaviour {
	Ray ray;
	RaycastHit rayhit;
	public static openBelt instance;
	public Animator openNappyAnimater;
	public Animator LegsUpAnimater;
	public GameObject[] indication;
	/// <summary>
	/// Static flags outlive a scene reload, which is why Start resets every one of them.
	/// </summary>
	public static bool isLegsUp;
	public GameObject legsSwipPosition;
	public GameObject dirltyNappy;
	public GameObject dustbin_Pivot;
	public GameObject dustBin;
	public GameObject cotton_ref;
	public GameObject cotton;
	public GameObject Dirlty;
	public GameObject open_nappy;
	public GameObject ref_openNappy;
	public GameObject nappyPosition;
	public GameObject[] close_indication;
	public GameObject dirlty_nappy_parts;
	public static bool isSwipe_legs, isSwip, isNormal_Pos;
	public GameObject nappy_startPos_ind;
	public static bool PutCottonin_dustbin;
	public GameObject dirltyNappy_ind;
	public GameObject swapStartPosition;
	public static bool isOpenLastBelt;
	public GameObject progressBar;
	public static bool isTool2_complete;
	public static bool isTool3_complete;
	public GameObject dirltyPoint;
	public AudioClip StartingVokal;
	public AudioClip vokal_throwDiper;
	public AudioClip vokal_putOnDiaper;
	/// <summary>
	/// Played only on a chance roll, through rndAppriciantVokal.
	/// </summary>
	public AudioClip[] vokal_appriciant;
	public AudioClip cottonClin;
	public AudioClip daperOpen;
	public AudioClip DustBinOpen;
	public AudioClip DustBinClose;
	public AudioClip uiButtonTap;
	public AudioClip Tap;
	public AudioClip bgSound;
	public AudioClip ParticalSound;
	public static bool isCottonDrag;
	public static bool isNappyDrag;
	public ParticleSystem levelCompletionPartical;
	public ParticleSystem smallTaskPartical;
	public ParticleSystem DirltyCleanPartical;
	public ParticleSystem NewNappyPartical;
	public ParticleSystem NewNappyPartical1;
	public GameObject SwipeIndication;
	public GameObject uiParrent;
	public GameObject hand_cotton;
	public GameObject dustbinTempPos;
	public GameObject[] uiButton;
	public static bool IsSettingOn;
	public bool IsSoundOn;
	public GameObject _ref_OptionButton;
	public GameObject _ref_SoundButton;
	public Material soundoff;
	public Material soundOn;

		// Use this for initialization
	void Start () {
		// IsSoundOn must be true before Action("Sound") runs, so that the toggle lands on off and
		// shows the soundoff material when AudioManager reports sound disabled.
		instance = this;
		IsSoundOn=true;
		if(!AudioManager.Instance.SoundState)
		{
			Action("Sound");
		}
		StartCoroutine("StartingVokalEvent");
		isCottonDrag=false;
			AudioManager.Instance.PlayBGAudio(bgSound);
		isTool2_complete = false;
		IsSettingOn=false;
		PutCottonin_dustbin=false;
		isSwipe_legs=false;
		isTool3_complete = false;
			isSwip=false;
			isOpenLastBelt=false;
			isNormal_Pos=false;
			isLegsUp = false;
		isNappyDrag=false;
		// These three colliders start disabled so they cannot be dragged yet; the open nappy's
		// collider is enabled in Update once the legs are back in normal position.
		open_nappy.GetComponent<BoxCollider>().enabled=false;
		cotton.GetComponent<BoxCollider>().enabled=false;
		dirltyNappy.GetComponent<BoxCollider>().enabled=false;
	}

	IEnumerator StartingVokalEvent()
	{
		yield return new WaitForSeconds(0.5f);
		AudioManager.Instance.PlayVocalAudio(StartingVokal);
	}
	/// <summary>
	/// CancelInvoke stops the repeating hint started in Update; it does not stop a hand_indication
	/// coroutine already running, and that coroutine may still snap the hand back.
	/// </summary>
	public void stop_hand_indication()
	{
		CancelInvoke("start_hand_indication");
		drag_lanrirel.instance.Cutton_hand_indication.SetActive(false);
	}
	void start_hand_indication()
	{
		
		StartCoroutine("hand_indication");
		
	}
	/// <summary>
	/// One hint cycle moves the hand to the dirty-end marker over 0.8s and waits 0.9s so the tween
	/// finishes. It then snaps the hand back to the nappy start marker. InvokeRepeating restarts it
	/// every 1.3s.
	/// </summary>
	IEnumerator hand_indication()
	{
		drag_lanrirel.instance.Cutton_hand_indication.transform.DOMove(drag_lanrirel.instance.dirltyPosition_end_ind.transform.position, 0.8f);
		yield return new WaitForSeconds(0.9f);
		drag_lanrirel.instance.Cutton_hand_indication.transform.localPosition = new Vector3(nappy_startPos_ind.transform.localPosition.x, nappy_startPos_ind.transform.localPosition.y, nappy_startPos_ind.transform.localPosition.z);
		yield return new WaitForSeconds(0.2f);
	}

	/// <summary>
	/// Returns the rolled index only when it is 1, 3 or 4, and -1 otherwise. Callers treat a
	/// positive result as a chance gate and then pick a fresh random clip. With five clips, three
	/// of the five rolls pass, a 60% chance. With fewer than two clips it always returns -1.
	/// </summary>
	public int rndAppriciantVokal()
	{
		int rnd = Random.Range (0, vokal_appriciant.Length);
		if (rnd == 1 || rnd == 4 || rnd == 3)
			return rnd;
		else
			return -1;
	}

	// Update is called once per frame
	void Update () {
		if (InputX.GetKeyUp(KeyCode.Escape)) {
			Application.LoadLevel("Level_Scene");
		}
		// The three distance checks run every frame, so each guards itself with a flag or stays
		// harmless when repeated.
		checkNappyDistance();
		checkDirltyDistance();
		checkopenNappyDistance();
		
		// Set when the center belt is tapped; once openLastbelt reports the belt open, the swipe
		// hint is shown a single time.
		if(isOpenLastBelt)
		{
				if(openLastbelt.isBeltOpen)
				{
					isOpenLastBelt=false;
					SwipeIndication.SetActive(true);
					drag_lanrirel.instance.Cutton_hand_indication.transform.localPosition =  new Vector3(swapStartPosition.transform.localPosition.x, swapStartPosition.transform.localPosition.y, swapStartPosition.transform.localPosition.z);
				}
		}

		// Set by the legs swipe tap; it waits until legsSwipe reports the legs up before showing
		// the dirty-nappy hint.
		if(isSwip)
		{
			if(legsSwipe.isLegsUp)
			{
				isSwip=false;
				dirltyNappy_ind.SetActive(true);
			}
		}

		// Set at the end of cottonPutinDustbin. When NormalPos reports the normal pose, the open
		// nappy becomes draggable and the hand hint repeats every 1.3s after 0.8s.
		if(PutCottonin_dustbin)
		{
			if(NormalPos.isNormal)
			{
				PutCottonin_dustbin=false;

				drag_lanrirel.instance.Cutton_hand_indication.transform.localPosition = new Vector3(nappy_startPos_ind.transform.localPosition.x, nappy_startPos_ind.transform.localPosition.y, nappy_startPos_ind.transform.localPosition.z);
				drag_lanrirel.instance.Cutton_hand_indication.SetActive(true);
					open_nappy.GetComponent<BoxCollider>().enabled=true;
					InvokeRepeating("start_hand_indication", 0.8f, 1.3f);

			}
		}
		if(InputX.GetMouseButtonUp(0))
		{
			// Taps are read on mouse-button release and matched by collider name. The names must
			// match exactly, including the space in "LeftBelt _Close".
			ray = Camera.main.ScreenPointToRay(InputX.mousePosition);
			if (Physics.Raycast(ray, out rayhit)) 
			{
				string hitName = rayhit.collider.name;

				if(hitName == "LeftBelt")
				{
					openNappyAnimater.SetBool("isLeftBelt",true);
					AudioManager.Instance.PlayVocalAudio(vokal_throwDiper);
					// Belt sounds play at 0.4 volume; a tap on any other collider restores 1,
					// while a tap that hits nothing leaves the volume as it is.
					AudioManager.Instance.audioSource_SFX.volume=0.4f;
					AudioManager.Instance.PlayOneShotAduio(daperOpen);
					indication[0].SetActive(false);
				}
				else if(hitName == "RightBelt")
				{
					openNappyAnimater.SetBool("isRightBelt",true);
					AudioManager.Instance.audioSource_SFX.volume=0.4f;
					AudioManager.Instance.PlayOneShotAduio(daperOpen);
					indication[1].SetActive(false);
				}
				else if(hitName == "CenterBelt")
				{
					openNappyAnimater.SetBool("isCenterBelt",true);
					AudioManager.Instance.audioSource_SFX.volume=0.4f;
					AudioManager.Instance.PlayOneShotAduio(daperOpen);
					indication[2].SetActive(false);
					// Tapping the center belt arms the isOpenLastBelt check in Update and reveals
					// the dirt and the swipe point.
					isOpenLastBelt = true;
							
					Dirlty.SetActive(true);

					legsSwipPosition.SetActive(true);

				}
				else if(hitName == "LegsUp_SwipPosition")
				{
					legsSwipPosition.SetActive(false);
					isSwipe_legs = true;
					isSwip=true;
					LegsUpAnimater.SetBool("isLegsUp",true);
					stop_hand_indication_swipe();
					StartCoroutine ("legsupLoop");
				}
				else if(hitName == "LeftBelt _Close")
				{
					AudioManager.Instance.audioSource_SFX.volume=0.4f;
					AudioManager.Instance.PlayOneShotAduio(daperOpen);
					// Tapping the left close belt is the final step: it slides the progress bar in
					// and starts Lasstprogress, which loads scene index 2.
					int rnd = rndAppriciantVokal();
					if(rnd>0)
						AudioManager.Instance.PlayVocalAudio(instance.vokal_appriciant[Random.Range (0, instance.vokal_appriciant.Length)]);
					openNappyAnimater.SetBool("isLeftClose",true);
					// close_indication is indexed in reverse of the open belts: the left close
					// uses 2 and the center close uses 0.
					close_indication[2].SetActive(false);
					instance.progressBar.transform.DOMove(drag_lanrirel.instance.startPosition_progress.transform.position, 0.3f);
					StartCoroutine("Lasstprogress");
				}
				else if(hitName == "RightBelt _Close")
				{
					AudioManager.Instance.audioSource_SFX.volume=0.4f;
					openNappyAnimater.SetBool("isRightClose",true);
					AudioManager.Instance.PlayOneShotAduio(daperOpen);
					close_indication[1].SetActive(false);
				}
				else if(hitName == "CenterBelt_Close")
				{
					openNappyAnimater.SetBool("isCenterClose",true);
					AudioManager.Instance.audioSource_SFX.volume=0.4f;
					AudioManager.Instance.PlayOneShotAduio(daperOpen);
					close_indication[0].SetActive(false);
				}

				else if(AudioManager.Instance.audioSource_SFX.volume!=1.0f){
					AudioManager.Instance.audioSource_SFX.volume=1;
				}
			}
		}
	}
	/// <summary>
	/// After 0.3s, letting the legs-up motion play first, switches the animator to the looping legs
	/// pose.
	/// </summary>
	IEnumerator legsupLoop()
	{
		yield return new WaitForSeconds(0.3f);
		LegsUpAnimater.SetBool("isLegsLoop",true);
	}

	void checkNappyDistance()
	{
		// Any frame the dirty nappy is within 0.3 units of the bin drop point ends the drag; it
		// repeats while the nappy stays there.
		if(DistanceManager.IsReach(dirltyNappy.transform.position, dustbinTempPos.transform.position, 0.3f) )
		{
			drag_lanrirel.instance.RemovedLastDrag();
		}
	}

	void checkDirltyDistance()
	{
		// Each frame the cotton is within 0.1 units of the dirt, the legs are up for cotton and
		// the drag moved at least 0.1, the dirt's alpha drops by 0.1. Starting from 1, it goes
		// negative after about 10 to 11 such frames.
		if(DistanceManager.IsReach(cotton.transform.position, dirltyPoint.transform.position, 0.1f) && !isTool2_complete)
		{
			if(legsSwipe.isLegsUp_cotton)
			{
				if(drag_lanrirel.instance.dragDelta >= 0.1f)
				{
					if(!AudioManager.Instance.audioSource_SFX.isPlaying)
					{
						AudioManager.Instance.PlayOneShotAduio(cottonClin);
					}


					Renderer rend=Dirlty.GetComponent<MeshRenderer>();
					Color color = rend.material.color; //Get the current color
					color.a -= 0.1f; //Reduce alpha by 0.1
					rend.material.color = color; //Assign new color
					// Setting isTool2_complete blocks re-entry. dragedObject is cleared so the
					// drag system releases the cotton before it is tweened to the bin.
					if(color.a<0)
					{
						AudioManager.Instance.Playloopable_Audio(ParticalSound);
						StartCoroutine("stopLoopabal");

						DirltyCleanPartical.Play();

						isTool2_complete =true;
						LegsUpAnimater.SetBool("isLegsUp",false);
						instance.LegsUpAnimater.SetBool("isNormalPos",true);
						dustbin_Pivot.transform.DORotate(new Vector3(-90,0, 0), 0.3f);
						AudioManager.Instance.PlayOneShotAduio(DustBinOpen);
						cotton.transform.DOMove(dustBin.transform.position, 0.3f);
						drag_lanrirel.instance.dragedObject = null;
						int rnd = rndAppriciantVokal();
						if(rnd>0)
							AudioManager.Instance.PlayVocalAudio(instance.vokal_appriciant[Random.Range (0, instance.vokal_appriciant.Length)]);

						StartCoroutine("cottonPutinDustbin");

					}



				}
			}
		}
	}


	/// <summary>
	/// Lets the looped particle sound play for 0.2s, then stops it.
	/// </summary>
	IEnumerator stopLoopabal()
	{
		yield return new WaitForSeconds(0.2f);
		AudioManager.Instance.Stoploopable_Audio();
	}
	void checkopenNappyDistance()
	{
		if(DistanceManager.IsReach(open_nappy.transform.position, nappyPosition.transform.position, 0.1f) && legsSwipe.isLegsUp_CleanNappy )
		{
			// The flag is cleared first so this stage runs once. The dirty nappy is moved to the
			// reference spot and scaled to 0.92.
			legsSwipe.isLegsUp_CleanNappy = false;
			
			Debug.Log("CAlling");
			AudioManager.Instance.PlayOneShotAduio(ParticalSound);
			NewNappyPartical1.Play();

			dirltyNappy.transform.position = drag_lanrirel.instance._Ref_dNappy.transform.position;
			dirltyNappy.transform.localScale = new Vector3(0.92f,0.92f,0.92f);
			drag_lanrirel.instance._Ref_dNappy.SetActive(true);
			drag_lanrirel.instance.RemovedLastDrag();
			open_nappy.SetActive(false);
			instance.LegsUpAnimater.SetBool("isNormalPos",true);
			int rnd = instance.rndAppriciantVokal();
			if(rnd>0)
				AudioManager.Instance.PlayVocalAudio(instance.vokal_appriciant[Random.Range (0, instance.vokal_appriciant.Length)]);
			
			isNormal_Pos = true;
			StartCoroutine ("legsupLoop");

		}
	}

	/// <summary>
	/// The steps are timed to the 0.3s tweens. The cotton flies to the bin, sinks to a local offset
	/// inside it and loses its collider. The lid then closes and PutCottonin_dustbin is set for
	/// Update. The bar slides in, the first progress stage runs, and after 1.5s the put-on-diaper
	/// voice plays.
	/// </summary>
	IEnumerator cottonPutinDustbin()
	{
		yield return new WaitForSeconds(0.3f);
		cotton.transform.DOLocalMove(new Vector3(-0.79f, 0.242f, -0.03f), 0.3f);
		cotton.GetComponent<BoxCollider>().enabled = false;
		yield return new WaitForSeconds(0.3f);
		dustbin_Pivot.transform.DORotate(new Vector3(0, 0, 0), 0.3f);
		AudioManager.Instance.PlayOneShotAduio(DustBinClose);
		dirltyNappy.GetComponent<BoxCollider>().enabled = false;
		dirlty_nappy_parts.SetActive(false);
		PutCottonin_dustbin = true;
		instance.progressBar.transform.DOMove(drag_lanrirel.instance.startPosition_progress.transform.position, 0.3f);
		yield return new WaitForSeconds(0.2f);

		uiParrent.SetActive(true);
		StartCoroutine("progress");

		AudioManager.Instance.Playloopable_Audio(ParticalSound);
		StartCoroutine("stopLoopabal");
			smallTaskPartical.Play();


		yield return new WaitForSeconds(1.5f);
		AudioManager.Instance.PlayVocalAudio(vokal_putOnDiaper);

	}

	/// <summary>
	/// About 6 seconds pass from the final tap to loading scene index 2: 1s, then a particle and
	/// sound, then 0.5s, then the completion particle and a progress step, then 2.5s before the bar
	/// slides out, then 2s.
	/// </summary>
	public IEnumerator Lasstprogress()
	{
		yield return new WaitForSeconds(1f);
		AudioManager.Instance.PlayOneShotAduio(ParticalSound);
		NewNappyPartical.Play();
		yield return new WaitForSeconds(0.5f);
		StartCoroutine("particalsound1");
		levelCompletionPartical.Play();
		progressBarManager.Instance.increase_progress();
		yield return new WaitForSeconds(2.5f);
		instance.progressBar.transform.DOMove(drag_lanrirel.instance.endPosition_progress.transform.position, 0.3f);
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(2);

	}
	IEnumerator particalsound1()
	{
		yield return new WaitForSeconds(1f);
		AudioManager.Instance.PlayOneShotAduio(ParticalSound);
	}

	/// <summary>
	/// Advances the progress bar one stage, then slides the bar out 2.8s later.
	/// </summary>
	public IEnumerator progress()
	{
		yield return new WaitForSeconds(0.3f);
		progressBarManager.Instance.increase_progress();
		yield return new WaitForSeconds(2.5f);
		instance.progressBar.transform.DOMove(drag_lanrirel.instance.endPosition_progress.transform.position, 0.3f);

	}

	/// <summary>
	/// Subscribing in OnEnable and unsubscribing in OnDisable keeps the static drag events from
	/// calling into a disabled or destroyed component.
	/// </summary>
	void OnEnable() {
		drag_lanrirel.onDragStarted += OnDragStarted;
		drag_lanrirel.onDragEnded += OnDragEnded;
	}

	public void OnDisable() {
		drag_lanrirel.onDragStarted -= OnDragStarted;
		drag_lanrirel.onDragEnded -= OnDragEnded;
		
	}





	/// <summary>
	/// Returns each released object to its rest position and restores the UI. The nappy hint
	/// reappears only while drag_lanrirel's first tool is unfinished.
	/// </summary>
	void OnDragEnded(GameObject o)
	{


		if (o != null) {
			if(o.name == "nappy")
			{
				uiParrent.SetActive(true);
				if(!drag_lanrirel.isFirstToolComplete)
				{
					dirltyNappy_ind.SetActive(true);
				}
				
				dustbin_Pivot.transform.DOLocalRotate(new Vector3(0,0, 0),0.5f);
				AudioManager.Instance.PlayOneShotAduio(DustBinClose);
				o.transform.position = drag_lanrirel.instance._Ref_dNappy.transform.position;

				drag_lanrirel.instance.dragedObject=null;
			}
			if(o.name == "cotton")
			{
				uiParrent.SetActive(true);
				isCottonDrag=false;
				o.transform.position = cotton_ref.transform.position;
				instance.LegsUpAnimater.SetBool("isLegsUp",false);
				instance.LegsUpAnimater.SetBool("isNormalPos",true);
				drag_lanrirel.instance.dragedObject=null;
			}
			if(o.name == "openNappy")
			{
				uiParrent.SetActive(true);
				isNappyDrag=false;
				legsSwipe.isLegsUp_CleanNappy = false;
		
				open_nappy.transform.position = ref_openNappy.transform.position;
				instance.LegsUpAnimater.SetBool("isLegsUp",false);
				instance.LegsUpAnimater.SetBool("isNormalPos",true);
				drag_lanrirel.instance.dragedObject=null;
			}

		}
	}

	/// <summary>
	/// Hides the UI during a drag. Picking up the cotton or the clean nappy raises the legs and
	/// stops that object's hand hint.
	/// </summary>
	void OnDragStarted(GameObject o)
	{
		
		if(o.name == "nappy")
		{
			uiParrent.SetActive(false);
			AudioManager.Instance.PlayOneShotAduio(DustBinOpen);
			dustbin_Pivot.transform.DOLocalRotate(new Vector3(-90,0, 0), 0.5f);

			dirltyNappy_ind.SetActive(false);

		}
		if(o.name == "cotton")
		{

			uiParrent.SetActive(false);
			isCottonDrag = true;
			instance.LegsUpAnimater.SetBool("isNormalPos",false);
			AudioManager.Instance.PlayVocalAudio(Tap);
			drag_lanrirel.instance.stop_hand_indication();
			LegsUpAnimater.SetBool("isLegsUp",true);
			StartCoroutine ("legsupLoop");
		}
		if(o.name == "openNappy")
		{
			uiParrent.SetActive(false);
			isNappyDrag = true;
			instance.LegsUpAnimater.SetBool("isNormalPos",false);
			AudioManager.Instance.PlayVocalAudio(Tap);
			stop_hand_indication();
			LegsUpAnimater.SetBool("isLegsUp",true);
			StartCoroutine ("legsupLoop");
		}
	}

	public void stop_hand_indication_swipe()
	{
		SwipeIndication.SetActive(false);
		drag_lanrirel.instance.Cutton_hand_indication.SetActive(false);
		
	}
	void start_hand_indication_swipe()
	{
		
		StartCoroutine("hand_indication_swipwe");
		
	}
	/// <summary>
	/// The same cycle as hand_indication, except the hand snaps back to the swipe start marker.
	/// </summary>
	IEnumerator hand_indication_swipwe()
	{
		
		drag_lanrirel.instance.Cutton_hand_indication.transform.DOMove(drag_lanrirel.instance.dirltyPosition_end_ind.transform.position, 0.8f);
		yield return new WaitForSeconds(0.9f);
		drag_lanrirel.instance.Cutton_hand_indication.transform.localPosition = new Vector3(swapStartPosition.transform.localPosition.x, swapStartPosition.transform.localPosition.y, swapStartPosition.transform.localPosition.z);
		yield return new WaitForSeconds(0.2f);
		
	}

	public void Action(string btnName)
	{
		// InputX is disabled while the option and sound buttons slide in or out; panalEnabale
		// re-enables it after 0.4s, longer than the 0.3s tweens. Collapsing moves both buttons 0.5
		// behind the settings button on z.
		if(btnName=="SettingButton")
		{
			InputX.enabled=false;
			AudioManager.Instance.PlayOneShotAduio(uiButtonTap);
			if(!IsSettingOn)
			{
				IsSettingOn=true;
				uiButton[1].transform.DOMove(_ref_OptionButton.transform.position,0.3f);
				uiButton[2].transform.DOMove(_ref_SoundButton.transform.position,0.3f);
			}
			else
			{
				IsSettingOn=false;
				uiButton[1].transform.DOMove(new Vector3(uiButton[0].transform.position.x,uiButton[0].transform.position.y,uiButton[0].transform.position.z+0.5f),0.3f);
				uiButton[2].transform.DOMove(new Vector3(uiButton[0].transform.position.x,uiButton[0].transform.position.y,uiButton[0].transform.position.z+0.5f),0.3f);

			}
			StartCoroutine("panalEnabale");

		}

		if(btnName=="Option")
		{
			AudioManager.Instance.PlayOneShotAduio(uiButtonTap);
			Application.LoadLevel(2);
		}
	
		// Toggles AudioManager's sound state and swaps the sound button's material to match
		// IsSoundOn.
		if(btnName=="Sound")
		{
			AudioManager.Instance.PlayOneShotAduio(uiButtonTap);
			if(IsSoundOn)
			{
				InputX.enabled=false;
				IsSoundOn = false;
				AudioManager.Instance.Sound_State(false);
				uiButton[2].GetComponent<Renderer>().material = soundoff;
				InputX.enabled=true;
			}
			else
			{
				InputX.enabled=false;
				IsSoundOn = true;
				AudioManager.Instance.Sound_State(true);
				uiButton[2].GetComponent<Renderer>().material = soundOn;
				InputX.enabled=true;
			}
		}
	}

	IEnumerator panalEnabale()
	{
		yield return new WaitForSeconds(0.4f);
		InputX.enabled=true;
	}
}
