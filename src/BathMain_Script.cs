/*
 * Runs one bath scene as a fixed sequence of stages. Turning either tap fills the tub until the
 * water reaches a set height; the baby is then lowered and the first soap (Soap1) becomes usable.
 * Rubbing it on the face for enough frames finishes the soap stage and enables the shower, which
 * fades the foam and unlocks the second soap (Soap3). Rubbing Soap3 fades the drops, ends the
 * level and loads another scene. Update polls three distance checks and tap clicks each frame,
 * while DragScript drag events switch effects on and off; progress lives in flags reset in Start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AIS;
using DG.Tweening;
using UnityEngine;

public class BathMain_Script : MonoBehaviour
{
	private Ray ray;

	private RaycastHit rayhit;

	/// <summary>
	/// True while the nul3 tap runs; a click on one tap is only handled while the other tap is off,
	/// so at most one runs at a time.
	/// </summary>
	public static bool isNull3_Tap;

	public static bool isNull2_Tap;

	public ParticleSystem waterPartical;

	public GameObject water;

	/// <summary>
	/// Working copy of the water's local position. Its y rises by 0.001 per frame while a tap runs,
	/// and reaching 0.2 marks the tub as full.
	/// </summary>
	private Vector3 waterPosition;

	public GameObject baby;

	public GameObject babyRef_runtime;

	public GameObject shoap1_ref;

	public GameObject shoap3_ref;

	public ParticleSystem ShowerWater;

	public static bool isShowerOn;

	public GameObject face_body;

	public GameObject shoap1;

	public GameObject null2;

	public GameObject null3;

	public static bool iswashbase;

	public GameObject handInd;

	public static bool onlyOnceSoapInd;

	public Vector3 soap1Size;

	public Animator anim;

	private Vector3 handSize;

	public GameObject soap3;

	private Vector3 soap3Size;

	public static bool isUseSoap;

	private bool onlyOnceUseSoap;

	/// <summary>
	/// Set in Start.
	/// </summary>
	public static BathMain_Script instance;

	public ParticleSystem bubble_particale;

	public GameObject[] Bubbles;

	public ParticleSystem soapParticale;

	public static bool isCallOncePartical;

	private float soapEmissionStep;

	public static bool isBubbleAvil;

	public GameObject showerIndication;

	public static bool isCallSoap3Indication;

	public static bool isOnlyOnceCallAfterFillTub;

	public ParticleSystem StongeParticale;

	public static bool isStongeParticale;

	public static bool isMouseClear;

	public static bool isNullOn;

	public AudioClip tap;

	public AudioClip vokal_starting;

	public AudioClip Vokal_fillWater;

	public AudioClip vokal_shower;

	public AudioClip vokal_shoap;

	public AudioClip[] appriciantVokal;

	public GameObject facePoint_shoap3;

	public AudioClip tubFill_sfx;

	public AudioClip TapFill_sfx;

	public AudioClip Soap_sfx;

	public AudioClip showr_sfx;

	public AudioClip Scuber_sfx;

	public AudioClip UiTap;

	public AudioClip bgMusic;

	public static bool isLevelComplite;

	public ParticleSystem levelComplitionParticale;

	public GameObject ShowerRef;

	public bool isCallShower;

	public GameObject soap3HandInd;

	/// <summary>
	/// Counts frames in which Soap1 touches the face while dragged faster than 0.02; above 40 the
	/// soap stage completes.
	/// </summary>
	private int cnt;

	public GameObject uiParent;

	public ParticleSystem DropsPartical;

	public bool isBoyAvil;

	public bool isDropsAvil;

	public bool soapLevelComplete;

	public bool TowelLevelComplete;

	public AudioClip ParticalSound;

	private bool showerLevelComplete;

	public ParticleSystem tapParltical1;

	public ParticleSystem tapParltical2;

	public AudioClip endVokal;

	public GameObject soapHandInd;

	public GameObject soapBubblePosition;

	public GameObject shower;

	private bool isScuberSfx;

	public GameObject[] uiButton;

	public static bool IsSettingOn;

	public bool IsSoundOn;

	public GameObject _ref_OptionButton;

	public GameObject _ref_SoundButton;

	public Material soundoff;

	public Material soundOn;

	/// <summary>
	/// Static flags keep their values across scene loads, so they must all be reset here or a
	/// reloaded scene would start in a finished state. IsSoundOn is set true first so that
	/// Action("Sound") flips it to false when the stored sound state is off.
	/// </summary>
	private void Start()
	{
		instance = this;
		IsSoundOn = true;
		if (!AudioManager.Instance.SoundState)
		{
			Action("Sound");
		}
		StartCoroutine("StartingVokalEvent");
		cnt = 0;
		isLevelComplite = false;
		isNullOn = false;
		// Zero lifetime means no visible stream until a tap ramps it up in Update.
		waterPartical.startLifetime = 0f;
		AudioManager.Instance.PlayBGAudio(bgMusic);
		isNull2_Tap = false;
		isDropsAvil = false;
		isBubbleAvil = false;
		isStongeParticale = false;
		isScuberSfx = false;
		soapEmissionStep = 0f;
		soapLevelComplete = false;
		showerLevelComplete = false;
		isMouseClear = false;
		isBoyAvil = false;
		onlyOnceUseSoap = false;
		TowelLevelComplete = false;
		isCallOncePartical = false;
		isCallShower = false;
		IsSettingOn = false;
		isNull3_Tap = false;
		iswashbase = false;
		isOnlyOnceCallAfterFillTub = false;
		isShowerOn = false;
		isCallSoap3Indication = false;
		onlyOnceSoapInd = false;
		isUseSoap = false;
		// Starting scales are captured before any pulse coroutine runs, so the pulses and drag
		// starts can restore them.
		soap1Size = shoap1.transform.localScale;
		soap3Size = soap3.transform.localScale;
		onlyOnceSoapInd = false;
		// Each tool stays unpickable until its stage enables its collider.
		shoap1.GetComponent<BoxCollider>().enabled = false;
		soap3.GetComponent<BoxCollider>().enabled = false;
		shower.GetComponent<BoxCollider>().enabled = false;
		waterPosition = water.transform.localPosition;
		handSize = handInd.transform.localScale;
		// Pulses the hand hint every 0.8 s until a tap is turned on, which cancels it by name in
		// Update.
		InvokeRepeating("NullIndication", 0.2f, 0.8f);
	}

	private IEnumerator StartingVokalEvent()
	{
		yield return new WaitForSeconds(0.5f);
		AudioManager.Instance.PlayVocalAudio(vokal_starting);
	}

	/// <summary>
	/// Returns the index only when it is 1 or 2, else -1. Callers just test for a value above zero
	/// and then draw a fresh random clip, so the result decides whether a clip plays, not which
	/// one. With three clips, about two calls in three play one.
	/// </summary>
	public int rndAppriciantVokal()
	{
		int num = UnityEngine.Random.Range(0, appriciantVokal.Length);
		if (num == 1 || num == 2)
		{
			return num;
		}
		return -1;
	}

	public void stop_hand_indication_swipe()
	{
		CancelInvoke("start_hand_indication_swipe");
		soap3HandInd.SetActive(false);
	}

	private void start_hand_indication_swipe()
	{
		StartCoroutine("hand_indication_swipwe");
	}

	/// <summary>
	/// The hint moves to the face over 0.8 s, then is hidden and put back after 0.9 s, ready for
	/// the next Invoke.
	/// </summary>
	private IEnumerator hand_indication_swipwe()
	{
		soap3HandInd.SetActive(true);
		soap3HandInd.transform.DOMove(face_body.transform.position, 0.8f);
		yield return new WaitForSeconds(0.9f);
		soap3HandInd.transform.localPosition = soap3.transform.position;
		soap3HandInd.SetActive(false);
	}

	public void stop_hand_indication_swipe_soap1()
	{
		CancelInvoke("start_hand_indication_swipe_soap1");
		soapHandInd.SetActive(false);
	}

	private void start_hand_indication_swipe_soap1()
	{
		StartCoroutine("hand_indication_swipwe_soap1");
	}

	private IEnumerator hand_indication_swipwe_soap1()
	{
		soapHandInd.SetActive(true);
		soapHandInd.transform.DOMove(face_body.transform.position, 0.8f);
		yield return new WaitForSeconds(0.9f);
		soapHandInd.transform.localPosition = shoap1.transform.position;
		soapHandInd.SetActive(false);
	}

	private void NullIndication()
	{
		StartCoroutine("nullZoomIn");
	}

	/// <summary>
	/// One pulse: grow to the starting scale, then shrink to a fixed smaller scale, each tween
	/// lasting 0.2 s.
	/// </summary>
	private IEnumerator nullZoomIn()
	{
		yield return new WaitForSeconds(0.2f);
		handInd.transform.DOScale(handSize, 0.2f);
		yield return new WaitForSeconds(0.6f);
		handInd.transform.DOScale(new Vector3(0.8806857f, 0.8871852f, 0.8811668f), 0.2f);
	}

	/// <summary>
	/// Order matters: the three distance checks and the tub logic run every frame, and the click
	/// handling at the end returns early on frames without a mouse release.
	/// </summary>
	private void Update()
	{
		if (InputX.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("Level_Scene");
		}
		checkFaceDistance();
		checkFaceDistanceWithSoap3();
		checkFace_ShowerDistance();
		if (isNull3_Tap || isNull2_Tap)
		{
			if (!isNullOn)
			{
				AudioManager.Instance.PlayVocalAudio(Vokal_fillWater);
				isNullOn = true;
			}
			CancelInvoke("NullIndication");
			handInd.SetActive(false);
			// The stream's lifetime ramps by 0.1 per frame until it passes 0.5, about six frames
			// from zero. The water level only starts rising after that, so the stream is seen
			// before the tub fills.
			if (waterPartical.startLifetime <= 0.5f)
			{
				waterPartical.startLifetime += 0.1f;
			}
			// At 0.001 per frame, a level starting at y 0 needs about 200 frames of running tap to
			// reach 0.2, so fill time depends on frame rate.
			if (waterPosition.y <= 0.2f && waterPartical.startLifetime > 0.5f)
			{
				waterPosition.y += 0.001f;
				water.transform.localPosition = waterPosition;
			}
		}
		// Runs once the tub is full, whether or not a tap is still on. The baby sinks 0.04 per
		// frame until it reaches the reference height; isOnlyOnceCallAfterFillTub then stops this
		// block for good.
		if (waterPosition.y >= 0.2f && !isOnlyOnceCallAfterFillTub)
		{
			iswashbase = true;
			AudioManager.Instance.StopLoopableAudio();
			waterPartical.gameObject.SetActive(false);
			if (baby.transform.position.y >= babyRef_runtime.transform.position.y)
			{
				Vector3 position = baby.transform.position;
				position.y -= 0.04f;
				baby.transform.position = position;
			}
			// One-time setup for the soap stage: Soap1 becomes pickable, bubbles play, the shower
			// slides into view, soap hints start, and isBoyAvil lets the shower later start the
			// drops.
			if (baby.transform.position.y <= babyRef_runtime.transform.position.y && !onlyOnceSoapInd)
			{
				onlyOnceSoapInd = true;
				isOnlyOnceCallAfterFillTub = true;
				shoap1.GetComponent<BoxCollider>().enabled = true;
				bubble_particale.Play();
				if (rndAppriciantVokal() > 0)
				{
					AudioManager.Instance.PlayVocalAudio(appriciantVokal [UnityEngine.Random.Range(0, appriciantVokal.Length)]);
				}
				shower.transform.DOMove(ShowerRef.transform.position, 0.5f);
				InvokeRepeating("soapIndication", 0.5f, 0.8f);
				Invoke("start_hand_indication_swipe_soap1", 0.2f);
				isBoyAvil = true;
				StartCoroutine("vokal");
			}
		}
		// With both taps off the lifetime drops to zero, so the next tap ramps the stream up
		// again.
		if (!isNull2_Tap && !isNull3_Tap)
		{
			waterPartical.startLifetime = 0f;
		}
		if (!InputX.GetMouseButtonUp(0))
		{
			return;
		}
		ray = Camera.main.ScreenPointToRay(InputX.mousePosition);
		if (Physics.Raycast(ray, out rayhit))
		{
			string name = rayhit.collider.name;
			// Clicking a tap toggles it. Turning it on lowers SFX volume to 0.4 and loops the fill
			// sound; turning it off restores volume 1. stopVoice calls Stoploopable_Audio 0.2 s
			// after the click sound starts.
			if (!isNull2_Tap && name == "nul3")
			{
				tapParltical1.Play();
				AudioManager.Instance.Playloopable_Audio(tap);
				StartCoroutine("stopVoice");
				if (isNull3_Tap)
				{
					isNull3_Tap = false;
					AudioManager.Instance.audioSource_SFX.volume = 1f;
					AudioManager.Instance.StopLoopableAudio();
					null3.transform.DORotate(new Vector3(0f, 0f, 0f), 0.2f);
					waterPartical.gameObject.SetActive(false);
				}
				else if (!isNull3_Tap)
				{
					isNull3_Tap = true;
					AudioManager.Instance.audioSource_SFX.volume = 0.4f;
					AudioManager.Instance.PlayLoopableAudio(tubFill_sfx);
					null3.transform.DORotate(new Vector3(0f, 90f, 0f), 0.2f);
					waterPartical.gameObject.SetActive(true);
					waterPartical.Play();
				}
			}
			// If this click just turned nul3 on, isNull3_Tap is now true and the method returns
			// here.
			if (isNull3_Tap || !(name == "nul2"))
			{
				return;
			}
			AudioManager.Instance.Playloopable_Audio(tap);
			tapParltical2.Play();
			StartCoroutine("stopVoice");
			if (isNull2_Tap)
			{
				isNull2_Tap = false;
				AudioManager.Instance.audioSource_SFX.volume = 1f;
				AudioManager.Instance.StopLoopableAudio();
				null2.transform.DORotate(new Vector3(0f, 0f, 0f), 0.2f);
				waterPartical.gameObject.SetActive(false);
			}
			else if (!isNull2_Tap)
			{
				isNull2_Tap = true;
				AudioManager.Instance.audioSource_SFX.volume = 0.4f;
				print(AudioManager.Instance.audioSource_SFX.volume);
				null2.transform.DORotate(new Vector3(0f, 90f, 0f), 0.2f);
				AudioManager.Instance.PlayLoopableAudio(tubFill_sfx);
				waterPartical.gameObject.SetActive(true);
				waterPartical.Play();
			}
		}
	}

	private IEnumerator vokal()
	{
		yield return new WaitForSeconds(1.5f);
		AudioManager.Instance.PlayVocalAudio(vokal_shoap);
	}

	private IEnumerator LaughingOff()
	{
		yield return new WaitForSeconds(3.5f);
		anim.SetBool("isLaughing", false);
	}

	private void soapIndication()
	{
		StartCoroutine("ZoomSoapIndication");
	}

	private IEnumerator ZoomSoapIndication()
	{
		yield return new WaitForSeconds(0.2f);
		shoap1.transform.DOScale(new Vector3(1.617208f, 1.617208f, 1.617208f), 0.2f);
		yield return new WaitForSeconds(0.3f);
		shoap1.transform.DOScale(soap1Size, 0.2f);
	}

	/// <summary>
	/// Uses local positions with a 0.17 reach. The first time the shower is held near the baby, the
	/// drops start; Soap3 later needs them. After the soap stage, holding the shower there lowers
	/// foam alpha by 0.006 per frame, about 167 frames from full alpha.
	/// </summary>
	private void checkFace_ShowerDistance()
	{
		if (DistanceManager.IsReach(soapBubblePosition.transform.localPosition, shower.transform.localPosition, 0.17f))
		{
			if (isShowerOn && isBoyAvil && !isDropsAvil)
			{
				isDropsAvil = true;
				DropsPartical.Play();
			}
			if (isCallShower || !isShowerOn || !isBubbleAvil)
			{
				return;
			}
			Renderer bubbleRenderer = soapParticale.GetComponent<Renderer>();
			Color color = bubbleRenderer.material.color;
			if (color.a > 0f)
			{
				isCallSoap3Indication = true;
				color.a -= 0.006f;
				bubbleRenderer.material.color = color;
				return;
			}
			if (!(color.a <= 0f))
			{
				return;
			}
			// Shower stage completes once, guarded by isCallShower: the shower returns to its rest
			// point, its water stops, and Soap3 becomes pickable with its hints.
			isBubbleAvil = false;
			isCallShower = true;
			isShowerOn = true;
			showerLevelComplete = true;
			AudioManager.Instance.PlayOneShotAduio(ParticalSound);
			StongeParticale.Play();
			isShowerOn = false;
			shower.transform.position = ShowerRef.transform.position;
			DragScript.instance.dragedObject = null;
			ShowerWater.gameObject.SetActive(false);
			AudioManager.Instance.Stoploopable_Audio();
			print(AudioManager.Instance.audioSource_Ambience.loop);
			soap3.GetComponent<BoxCollider>().enabled = true;
			Invoke("start_hand_indication_swipe", 0f);
			InvokeRepeating("ZoomSoap3", 0.2f, 0.8f);
			if (!uiParent.activeInHierarchy)
			{
				uiParent.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Uses world positions with a 0.07 reach. Frames dragged faster than 0.02 count toward cnt;
	/// frames faster than 0.05 also raise foam emission. Moving away pauses the foam.
	/// </summary>
	private void checkFaceDistance()
	{
		if (DistanceManager.IsReach(shoap1.transform.position, face_body.transform.position, 0.07f))
		{
			if (DragScript.instance.dragDelta > 0.02f)
			{
				if (!AudioManager.Instance.audioSource_SFX.isPlaying)
				{
					AudioManager.Instance.audioSource_SFX.volume = 0.3f;
					print(AudioManager.Instance.audioSource_SFX.volume);
					AudioManager.Instance.PlayOneShotAduio(Soap_sfx);
				}
				cnt++;
				print("cnt" + cnt);
			}
			if (DragScript.instance.dragDelta > 0.05f)
			{
				if (!soapParticale.isPlaying)
				{
					soapParticale.Play();
				}
				// soapEmissionStep grows by 3 on each fast frame and is added to the emission rate each
				// time, so the rate climbs by 3, 6, 9 and so on: after n fast frames it is up by
				// 3·n·(n+1)/2.
				soapEmissionStep += 3f;
				soapParticale.emissionRate += soapEmissionStep;
			}
		}
		else if (soapParticale.isPlaying)
		{
			soapParticale.Pause();
		}
		// Completes after 41 counted frames, once only, guarded by onlyOnceUseSoap.
		if (cnt <= 40 || onlyOnceUseSoap)
		{
			return;
		}
		AudioManager.Instance.StopLoopableAudio();
		onlyOnceUseSoap = true;
		soapLevelComplete = true;
		// New foam particles spawn at size zero, so the foam stops growing while existing
		// particles are left for the shower stage to fade.
		soapParticale.startSize = 0f;
		StartCoroutine("ShowerVokal");
		AudioManager.Instance.Playloopable_Audio(ParticalSound);
		StartCoroutine("stopLoopabeVoice");
		StongeParticale.Play();
		shoap1.GetComponent<BoxCollider>().enabled = false;
		// Starts the shower hint; ShowerVokal enables the shower's collider two seconds later.
		InvokeRepeating("showerIndicationEvent", 0.2f, 0.8f);
		isBubbleAvil = true;
		shoap1.transform.localPosition = shoap1_ref.transform.position;
		DragScript.instance.dragedObject = null;
		if (!uiParent.activeInHierarchy)
		{
			uiParent.SetActive(true);
		}
	}

	/// <summary>
	/// The shower cannot be picked until this coroutine has run for 2 s, after the prompt clip
	/// starts.
	/// </summary>
	private IEnumerator ShowerVokal()
	{
		yield return new WaitForSeconds(1f);
		AudioManager.Instance.PlayVocalAudio(vokal_shower);
		yield return new WaitForSeconds(1f);
		shower.GetComponent<BoxCollider>().enabled = true;
		showerIndication.SetActive(true);
	}

	private IEnumerator stopVoice()
	{
		yield return new WaitForSeconds(0.2f);
		AudioManager.Instance.Stoploopable_Audio();
	}

	/// <summary>
	/// Returns unless Soap3 is within 0.05 of the face point while being dragged faster than 0.02,
	/// the shower is not held, and the level is not yet finished.
	/// </summary>
	private void checkFaceDistanceWithSoap3()
	{
		if (!DistanceManager.IsReach(soap3.transform.position, facePoint_shoap3.transform.position, 0.05f) || isShowerOn || !(DragScript.instance.dragDelta > 0.02f) || isMouseClear)
		{
			return;
		}
		print("aaaaaa ");
		if (!AudioManager.Instance.audioSource_SFX.isPlaying)
		{
			AudioManager.Instance.audioSource_SFX.volume = 0.3f;
			print(AudioManager.Instance.audioSource_SFX.volume);
			AudioManager.Instance.PlayOneShotAduio(Scuber_sfx);
		}
		// Scrubbing only fades if the shower stage started the drops. At 0.05 per frame, full
		// alpha needs about 20 scrubbing frames.
		if (!isDropsAvil)
		{
			return;
		}
		Renderer dropsRenderer = DropsPartical.GetComponent<Renderer>();
		Color color = dropsRenderer.material.color;
		if (color.a > 0f)
		{
			color.a -= 0.05f;
			dropsRenderer.material.color = color;
		}
		else if (color.a <= 0f && !isLevelComplite)
		{
			TowelLevelComplete = true;
			StongeParticale.Play();
			AudioManager.Instance.Playloopable_Audio(ParticalSound);
			StartCoroutine("stopLoopabeVoice");
			isLevelComplite = true;
			soap3.GetComponent<BoxCollider>().enabled = false;
			soap3.transform.localPosition = shoap3_ref.transform.position;
			DragScript.instance.dragedObject = null;
			if (!uiParent.activeInHierarchy)
			{
				uiParent.SetActive(true);
			}
			shower.GetComponent<BoxCollider>().enabled = false;
			AudioManager.Instance.Stoploopable_Audio();
			shower.transform.position = ShowerRef.transform.position;
			DragScript.instance.dragedObject = null;
			// The sparkle sound is replayed at 0 s, 0.5 s and 1 s, each copy stopped after 2 s.
			// lLoad plays the end clip at 2 s and loads build index 2 at 6.5 s.
			StartCoroutine("stopLoopabeVoice1");
			levelComplitionParticale.Play();
			StartCoroutine("lLoad");
			anim.SetBool("isSee", true);
			if (rndAppriciantVokal() > 0)
			{
				AudioManager.Instance.PlayVocalAudio(appriciantVokal [UnityEngine.Random.Range(0, appriciantVokal.Length)]);
			}
			// isMouseClear makes the guard above return on every later frame, so completion cannot
			// run twice.
			isMouseClear = true;
		}
	}

	private IEnumerator stopLoopabeVoice1()
	{
		yield return new WaitForSeconds(1f);
		AudioManager.Instance.Playloopable_Audio(ParticalSound);
		StartCoroutine("stopLoopabeVoice");
	}

	private IEnumerator stopLoopabeVoice()
	{
		yield return new WaitForSeconds(2f);
		AudioManager.Instance.Stoploopable_Audio();
	}

	/// <summary>
	/// DragScript's events are static, so they must be unsubscribed in OnDisable or they would keep
	/// calling into this object after it is gone.
	/// </summary>
	private void OnEnable()
	{
		DragScript.onDragStarted += OnDragStarted;
		DragScript.onDragEnded += OnDragEnded;
	}

	public void OnDisable()
	{
		DragScript.onDragStarted -= OnDragStarted;
		DragScript.onDragEnded -= OnDragEnded;
	}

	private void ZoomSoap3()
	{
		StartCoroutine("ZoomInOut");
	}

	private IEnumerator ZoomInOut()
	{
		yield return new WaitForSeconds(0.2f);
		soap3.transform.DOScale(new Vector3(0.6626567f, 0.6626567f, 0.6626567f), 0.2f);
		yield return new WaitForSeconds(0.3f);
		soap3.transform.DOScale(soap3Size, 0.2f);
	}

	private IEnumerator lLoad()
	{
		yield return new WaitForSeconds(0.5f);
		AudioManager.Instance.Playloopable_Audio(ParticalSound);
		StartCoroutine("stopLoopabeVoice");
		yield return new WaitForSeconds(1.5f);
		AudioManager.Instance.PlayVocalAudio(endVokal);
		yield return new WaitForSeconds(4.5f);
		Application.LoadLevel(2);
	}

	/// <summary>
	/// Drag end always shows the UI again and returns the dropped tool to its rest point. Object
	/// names must match the scene exactly. Each tool's hint restarts only while its stage is
	/// unfinished.
	/// </summary>
	private void OnDragEnded(GameObject o)
	{
		uiParent.SetActive(true);
		if (o != null)
		{
			if (o.name == "showerPiot")
			{
				isShowerOn = false;
				if (!showerLevelComplete)
				{
					showerIndication.SetActive(true);
					InvokeRepeating("showerIndicationEvent", 0.2f, 0.8f);
				}
				anim.SetBool("isLaughing", false);
				o.transform.position = ShowerRef.transform.position;
				DragScript.instance.dragedObject = null;
				AudioManager.Instance.Stoploopable_Audio();
				print(AudioManager.Instance.audioSource_Ambience.loop);
				ShowerWater.gameObject.SetActive(false);
			}
			if (o.name == "Soap3")
			{
				if (isScuberSfx)
				{
					isScuberSfx = false;
					AudioManager.Instance.StopLoopableAudio();
				}
				if (!TowelLevelComplete)
				{
					InvokeRepeating("ZoomSoap3", 0.2f, 0.8f);
				}
				o.transform.localPosition = shoap3_ref.transform.position;
				DragScript.instance.dragedObject = null;
			}
			if (o.name == "Soap1")
			{
				if (!soapLevelComplete)
				{
					InvokeRepeating("soapIndication", 0.5f, 0.8f);
				}
				AudioManager.Instance.StopLoopableAudio();
				isUseSoap = false;
				if (soapParticale.isPlaying)
				{
					soapParticale.Pause();
				}
				o.transform.localPosition = shoap1_ref.transform.position;
				DragScript.instance.dragedObject = null;
			}
		}
	}

	/// <summary>
	/// Drag start hides the UI and stops that tool's hint. Holding the shower sets isShowerOn,
	/// which blocks Soap3 scrubbing and, once the soap stage is done, allows the foam fade.
	/// </summary>
	private void OnDragStarted(GameObject o)
	{
		if (o.name == "showerPiot")
		{
			uiParent.SetActive(false);
			anim.SetBool("isLaughing", true);
			StartCoroutine("LaughingOff");
			shower.transform.position = new Vector3(shower.transform.position.x, shower.transform.position.y, 0.5f);
			isShowerOn = true;
			if (showerIndication.activeInHierarchy)
			{
				showerIndication.SetActive(false);
			}
			AudioManager.Instance.Playloopable_Audio(showr_sfx);
			print(AudioManager.Instance.audioSource_Ambience.loop);
			ShowerWater.gameObject.SetActive(true);
			ShowerWater.Play();
		}
		if (o.name == "Soap1")
		{
			uiParent.SetActive(false);
			isUseSoap = true;
			AudioManager.Instance.PlayOneShotAduio(tap);
			CancelInvoke("soapIndication");
			CancelInvoke("start_hand_indication_swipe_soap1");
			// Restores the base scale in case a pulse left the soap enlarged when it was picked
			// up.
			shoap1.transform.localScale = soap1Size;
		}
		if (o.name == "Soap3")
		{
			uiParent.SetActive(false);
			soap3.transform.position = new Vector3(soap3.transform.position.x, soap3.transform.position.y, 1.7f);
			AudioManager.Instance.PlayOneShotAduio(tap);
			CancelInvoke("ZoomSoap3");
			soap3.transform.localScale = soap3Size;
		}
	}

	/// <summary>
	/// Button handler keyed by name, with no shared state between branches. uiButton needs at least
	/// three entries. Setting slides the option and sound buttons out to their reference points or
	/// back behind button 0, and Menu loads build index 2.
	/// </summary>
	public void Action(string btnName)
	{
		if (btnName == "Setting")
		{
			InputX.enabled = false;
			AudioManager.Instance.PlayOneShotAduio(UiTap);
			if (!IsSettingOn)
			{
				IsSettingOn = true;
				uiButton[1].transform.DOMove(_ref_OptionButton.transform.position, 0.3f);
				uiButton[2].transform.DOMove(_ref_SoundButton.transform.position, 0.3f);
			}
			else
			{
				IsSettingOn = false;
				uiButton[1].transform.DOMove(new Vector3(uiButton[0].transform.position.x, uiButton[0].transform.position.y, uiButton[0].transform.position.z + 0.5f), 0.3f);
				uiButton[2].transform.DOMove(new Vector3(uiButton[0].transform.position.x, uiButton[0].transform.position.y, uiButton[0].transform.position.z + 0.5f), 0.3f);
			}
			// Input stays off for 0.4 s, longer than the 0.3 s slide, so a second tap cannot start
			// mid-tween.
			StartCoroutine("panalEnabale");
		}
		if (btnName == "Menu")
		{
			AudioManager.Instance.PlayOneShotAduio(UiTap);
			Application.LoadLevel(2);
		}
		if (!(btnName == "Sound"))
		{
			return;
		}
		// Sound toggles the stored audio state and swaps button 2's material to match.
		AudioManager.Instance.PlayOneShotAduio(UiTap);
		if (IsSoundOn)
		{
			InputX.enabled = false;
			IsSoundOn = false;
			AudioManager.Instance.Sound_State(false);
			uiButton[2].GetComponent<Renderer>().material = soundoff;
			InputX.enabled = true;
		}
		else
		{
			InputX.enabled = false;
			IsSoundOn = true;
			AudioManager.Instance.Sound_State(true);
			uiButton[2].GetComponent<Renderer>().material = soundOn;
			InputX.enabled = true;
		}
	}

	private void showerIndicationEvent()
	{
		StartCoroutine("showerZoomIn");
	}

	/// <summary>
	/// Uses the hand hint's captured starting scale and the same small scale as nullZoomIn, so both
	/// hints pulse alike.
	/// </summary>
	private IEnumerator showerZoomIn()
	{
		yield return new WaitForSeconds(0.2f);
		showerIndication.transform.DOScale(handSize, 0.2f);
		yield return new WaitForSeconds(0.6f);
		showerIndication.transform.DOScale(new Vector3(0.8806857f, 0.8871852f, 0.8811668f), 0.2f);
	}

	private IEnumerator panalEnabale()
	{
		yield return new WaitForSeconds(0.4f);
		InputX.enabled = true;
	}
}
