/*
 * Drives toy interactions in the gym scene. The numbered toy actions mark their toy as done and
 * start sounds; those for toys 2 to 5 also slide UIPanel aside, set Animator bools for a left or
 * right hand reach, and after 0.4 s show one entry of toys while hiding the other three. Their
 * hand coroutines wait 3 s, hide the toy and, once all five toy flags are set, play FinalTask and
 * raise isGymViewCompleted. Then Action_Close advances the "Random" Animator integer, stops
 * looping audio, slides the panel back and hides every toy.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using AIS;

public class BabyGymManager : MonoBehaviour {

    /// <summary>
    /// Signature of the callback that isGymViewCompleted invokes when it is set to true;
    /// BabyGymUIManager.Start assigns the handler.
    /// </summary>
    public delegate void _onGymViewCompleted();

    public Animator _animator;

    public Transform Tortoise_Toy;

    public GameObject Bee;

    public GameObject Key;

    public GameObject lion;

    public GameObject sun;

    public GameObject[] toys;

    /// <summary>
    /// Disabled for the 3 s of each hand coroutine and re-enabled before its completion check;
    /// LeftSideRotate and RightSideRotate also toggle these on state enter and exit.
    /// </summary>
    public Collider[] Toy;

    /// <summary>
    /// Only LeftSideRotate and RightSideRotate touch these, switching them off while their Animator
    /// state runs.
    /// </summary>
    public Collider[] ToysBtn;

    public Camera cam;

    /// <summary>
    /// Captured in Start; CameraBackAnimation tweens UIPanel back to this point, so Start must run
    /// before the first Action_Close.
    /// </summary>
    Vector3 UIPanelPos;

    Vector3 ClosePos;

    public GameObject UIPanel;

    public GameObject CloseBtn;

    public GameObject UIPanelTemp;

    public GameObject CloseBtnTemp;

    /// <summary>
    /// Records which of the two local Y angles, 180 or 0, the bee was last tweened to, so each tap
    /// turns it the other way; isSunRotate does the same for the sun.
    /// </summary>
    bool isBeeRotate;

    bool isSunRotate;

    /// <summary>
    /// Set by every numbered toy action before its coroutines start. The hand and idle coroutines
    /// only do their timed work while it is true, and they clear it when they finish, as
    /// Action_Close does.
    /// </summary>
    bool isClick = false;

     /// <summary>
     /// Action_Toy_N and Action_toy_N set the same flag. The five flags are cleared only when all
     /// are true, so completion needs each of the five toys triggered at least once, in any order.
     /// </summary>
     bool isToy1;

     bool isToy2;

     bool isToy3;

     bool isToy4;

     bool isToy5;

    public ParticleSystem FinalTask;

    /// <summary>
    /// Action_Toy_N plays index N minus 2; for example, Action_Toy_4 plays index 2.
    /// </summary>
    public ParticleSystem[] ToyBtnParticles;

    /// <summary>
    /// Counter that Action_Close advances and copies into the Animator integer "Random".
    /// </summary>
    public static int Random = 0;

     /// <summary>
     /// Set in Start and null until then; the rotate behaviours reach Toy and ToysBtn through it.
     /// </summary>
     public static BabyGymManager instance;

    public static _onGymViewCompleted OnGymViewCompleted;

    static bool _isGymViewCompleted = false;

    public static bool isGymViewCompleted {

        get {            
            return _isGymViewCompleted;
        }
        // Assigning true calls OnGymViewCompleted at once; assigning false only stores the value.
        set {
            _isGymViewCompleted = value;
            if (value) {
                OnGymViewCompleted();
            }
        }
    }

    /// <summary>
    /// By index: 0 toy 1, 1 keys, 2 sun, 3 lion, 4 bee.
    /// </summary>
    public ParticleSystem[] ToysParticle;
    public GameObject toy1;

    void Start() {
        // Statics keep their value across scene loads, so the counter is reset here so that its
        // cycle starts again from 0.
        Random = 0;
        instance = this;
        ClosePos = CloseBtn.transform.position;
        UIPanelPos = UIPanel.transform.position;
    }

    void Update() {}
 
    /// <summary>
    /// Left-hand reach with toys[0] and Rattle[1]. The active hand bool is set true and its ToBeEnd
    /// flag false, the other hand's ToBeEnd flag true and isAnimationReady true.
    /// </summary>
    void Action_Toy_2() {
        // Must come before the StartCoroutine calls. StartCoroutine runs each coroutine up to its
        // first yield at once, and the hand coroutines skip their timed block when isClick is
        // false.
        isClick = true;
        ToyBtnParticles[0].Play();
        AudioManager.Instance.PlayAmbienceBGAudio(SoundManagerGym.instance.sparkle);
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        SoundManagerGym.instance.PlayAppriciationVocal();
        StartCoroutine(CameraAnimation());
        StartCoroutine(LeftHandAnimation(toys[0]));
        _animator.SetBool("isLeftHand", true);
        _animator.SetBool("isRightHand", false);
        _animator.SetBool("isAnimationReady", true);
        _animator.SetBool("isRightAnimationToBeEnd", true);
        _animator.SetBool("isLeftAnimationToBeEnd", false);
        // ActiveToy shows toys[0] only after 0.4 s, while the other three are hidden at once
        // below.
        StartCoroutine(ActiveToy(toys[0], SoundManagerGym.instance.Rattle[1]));
        toys[1].SetActive(false);
        toys[2].SetActive(false);
        toys[3].SetActive(false);
        isToy2 = true;
    }

    /// <summary>
    /// Same as Action_Toy_2 but with toys[1], Rattle[2] and ToyBtnParticles[1].
    /// </summary>
    void Action_Toy_3() {
        isClick = true;
        ToyBtnParticles[1].Play();
        AudioManager.Instance.PlayAmbienceBGAudio(SoundManagerGym.instance.sparkle);
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        SoundManagerGym.instance.PlayAppriciationVocal();
        StartCoroutine(LeftHandAnimation(toys[1]));
        StartCoroutine(CameraAnimation());
        _animator.SetBool("isLeftHand", true);
        _animator.SetBool("isRightHand", false);
        _animator.SetBool("isAnimationReady", true);
        _animator.SetBool("isLeftAnimationToBeEnd", false);
        _animator.SetBool("isRightAnimationToBeEnd", true);
        StartCoroutine(ActiveToy(toys[1], SoundManagerGym.instance.Rattle[2]));
        toys[0].SetActive(false);
        toys[2].SetActive(false);
        toys[3].SetActive(false);
        isToy3 = true;

    }

     /// <summary>
     /// Right-hand mirror of Action_Toy_2: isRightHand is true, isRightAnimationToBeEnd false and
     /// isLeftAnimationToBeEnd true, with toys[2] and Rattle[0].
     /// </summary>
     void Action_Toy_4() {
        isClick = true;
        ToyBtnParticles[2].Play();
        AudioManager.Instance.PlayAmbienceBGAudio(SoundManagerGym.instance.sparkle);
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        SoundManagerGym.instance.PlayAppriciationVocal();
        StartCoroutine(RightHandAnimation(toys[2]));
        StartCoroutine(CameraAnimation());
        _animator.SetBool("isLeftHand", false);
        _animator.SetBool("isRightHand", true);
        _animator.SetBool("isAnimationReady", true);
        _animator.SetBool("isRightAnimationToBeEnd", false);
        _animator.SetBool("isLeftAnimationToBeEnd", true);
        StartCoroutine(ActiveToy(toys[2], SoundManagerGym.instance.Rattle[0]));
        toys[0].SetActive(false);
        toys[1].SetActive(false);
        toys[3].SetActive(false);
        isToy4 = true;

    }

      /// <summary>
      /// Right hand with toys[3], Rattle[4] and ToyBtnParticles[3].
      /// </summary>
      void Action_Toy_5() {
        isClick = true;
        ToyBtnParticles[3].Play();
        AudioManager.Instance.PlayAmbienceBGAudio(SoundManagerGym.instance.sparkle);
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        SoundManagerGym.instance.PlayAppriciationVocal();
        StartCoroutine(CameraAnimation());
        StartCoroutine(RightHandAnimation(toys[3]));
        _animator.SetBool("isLeftHand", false);
        _animator.SetBool("isRightHand", true);
        _animator.SetBool("isAnimationReady", true);
        _animator.SetBool("isRightAnimationToBeEnd", false);
        _animator.SetBool("isLeftAnimationToBeEnd", true);
        StartCoroutine(ActiveToy(toys[3], SoundManagerGym.instance.Rattle[4]));
        toys[0].SetActive(false);
        toys[1].SetActive(false);
        toys[2].SetActive(false);
        isToy5 = true;
    }

    /// <summary>
    /// The tortoise path uses neither toys nor a hand coroutine. It sets "Random" to 3 with every
    /// hand bool false, spins the tortoise for 3 s and loops Rattle[3] through IdleAnimation, which
    /// ends without calling Action_Close.
    /// </summary>
    void Action_toy_1() {
        ToysParticle[0].Play();
        isClick = true;
        StartCoroutine("IdleAnimation", SoundManagerGym.instance.Rattle[3]);
        StartCoroutine("TortoiseEffect");
        _animator.SetInteger("Random", 3);
        _animator.SetBool("isLeftHand", false);
        _animator.SetBool("isRightHand", false);
        _animator.SetBool("isAnimationReady", false);
        _animator.SetBool("isRightAnimationToBeEnd", false);
        _animator.SetBool("isLeftAnimationToBeEnd", false);
        isToy1 = true;
    }

    /// <summary>
    /// Same outcome as Action_Toy_2, but without the button particle and the sparkle ambience;
    /// Action_toy_3 to Action_toy_5 likewise match their capitalised versions.
    /// </summary>
    void Action_toy_2() {
        isClick = true;
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        SoundManagerGym.instance.PlayAppriciationVocal();
        StartCoroutine(CameraAnimation());
        StartCoroutine(LeftHandAnimation(toys[0]));
        StartCoroutine(ActiveToy(toys[0], SoundManagerGym.instance.Rattle[1]));
        toys[1].SetActive(false);
        toys[2].SetActive(false);
        toys[3].SetActive(false);
        _animator.SetBool("isLeftHand", true);
        _animator.SetBool("isRightHand", false);
        _animator.SetBool("isAnimationReady", true);
        _animator.SetBool("isLeftAnimationToBeEnd", false);
        _animator.SetBool("isRightAnimationToBeEnd", true);
        isToy2 = true;
    }

    void Action_toy_3() {
        isClick = true;
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        SoundManagerGym.instance.PlayAppriciationVocal();
        StartCoroutine(CameraAnimation());
        StartCoroutine(LeftHandAnimation(toys[1]));
        StartCoroutine(ActiveToy(toys[1], SoundManagerGym.instance.Rattle[2]));
        toys[0].SetActive(false);
        toys[2].SetActive(false);
        toys[3].SetActive(false);
        _animator.SetBool("isLeftHand", true);
        _animator.SetBool("isRightHand", false);
        _animator.SetBool("isAnimationReady", true);
        _animator.SetBool("isLeftAnimationToBeEnd", false);
        _animator.SetBool("isRightAnimationToBeEnd", true);
        isToy3 = true;
    }

    void Action_toy_4() {
        isClick = true;
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        SoundManagerGym.instance.PlayAppriciationVocal();
        StartCoroutine(CameraAnimation());
        StartCoroutine(RightHandAnimation(toys[2]));
        StartCoroutine(ActiveToy(toys[2], SoundManagerGym.instance.Rattle[0]));
        toys[0].SetActive(false);
        toys[1].SetActive(false);
        toys[3].SetActive(false);
        _animator.SetBool("isLeftHand", false);
        _animator.SetBool("isRightHand", true);
        _animator.SetBool("isAnimationReady", true);
        _animator.SetBool("isRightAnimationToBeEnd", false);
        _animator.SetBool("isLeftAnimationToBeEnd", true);
        isToy4 = true;
    }

    void Action_toy_5() {
        isClick = true;
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        SoundManagerGym.instance.PlayAppriciationVocal();
        StartCoroutine(CameraAnimation());
        StartCoroutine(RightHandAnimation(toys[3]));
        StartCoroutine(ActiveToy(toys[3], SoundManagerGym.instance.Rattle[4]));
        toys[0].SetActive(false);
        toys[1].SetActive(false);
        toys[2].SetActive(false);
        _animator.SetBool("isLeftHand", false);
        _animator.SetBool("isRightHand", true);
        _animator.SetBool("isAnimationReady", true);
        _animator.SetBool("isRightAnimationToBeEnd", false);
        _animator.SetBool("isLeftAnimationToBeEnd", true);
        isToy5 = true;
    }

    void Action_sun() {
        ToysParticle[2].Play();
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        StartCoroutine(SunAnimation());
    }

    void Action_keys() {
        ToysParticle[1].Play();
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        StartCoroutine(KeyAnimation());
    }

    void Action_lion() {
        ToysParticle[3].Play();
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        StartCoroutine(LionAnimation());
    }

    /// <summary>
    /// Each tap tweens the bee over 0.5 s toward whichever of local Y 180 or 0 it was not last sent
    /// to.
    /// </summary>
    void Action_bee() {
        ToysParticle[4].Play();
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        if (!isBeeRotate) {
            Bee.transform.DOLocalRotate(new Vector3(0, 180, 0), 0.5f);
            isBeeRotate = true;
        } else {
            Bee.transform.DOLocalRotate(new Vector3(0, 0, 0), 0.5f);
            isBeeRotate = false;
        }
    }

    /// <summary>
    /// When isClick is set, loops the clip for 3 s, then stops looping audio and clears isClick;
    /// the completion check below runs in either case.
    /// </summary>
    IEnumerator IdleAnimation(AudioClip clip) {
        if (isClick) {
            AudioManager.Instance.Playloopable_Audio(clip);
            yield return new WaitForSeconds(3);
            AudioManager.Instance.Stoploopable_Audio();
            isClick = false;
        }
        // All five flags must be true. For example, with toys 1, 2, 3 and 5 done, isToy4 is still
        // false and nothing happens.
        if (isToy1 == true && isToy2 == true && isToy3 == true && isToy4 == true && isToy5 == true) {
            FinalTask.Play();
            _animator.SetInteger("Random", 0);
            yield return new WaitForSeconds(.5f);
            AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.sparkle);
            // The callback fires here, and the flags are then cleared, so another full round of
            // five toys raises it again.
            isGymViewCompleted = true;
            isToy1 = false;
            isToy2 = false;
            isToy3 = false;
            isToy4 = false;
            isToy5 = false;
        }
    }

    /// <summary>
    /// Returns the scene to rest after a toy: animation variant advanced, audio stopped, panel
    /// back, toys hidden, both hands released.
    /// </summary>
    void Action_Close() {
        // Trace from 0: successive calls set 1, 2, 3 and 4, and the call that reaches 4 resets the
        // counter, so the next call sets 1 again.
        Random++;
        if (Random == 0) {
            _animator.SetInteger("Random", 0);
        }
        if (Random == 1) {
            _animator.SetInteger("Random", 1);
        }
        if (Random == 2) {
            _animator.SetInteger("Random", 2);
        }
        if (Random == 3) {
            _animator.SetInteger("Random", 3);
        }
        if (Random == 4) {
            _animator.SetInteger("Random", 4);
            Random = 0;
        }
        isClick = false;

        // IdleAnimation is started by name and stopped by name; StopCoroutine given a fresh
        // IEnumerator matches no running coroutine, so the hand calls do not stop the ones started.
        StopCoroutine("IdleAnimation");
        AudioManager.Instance.Stoploopable_Audio();
        for (int r = 0; r < toys.Length; r++) {
            StopCoroutine(RightHandAnimation(toys[r]));
            StopCoroutine(LeftHandAnimation(toys[r]));
        }
        // UIPanel returns to UIPanelPos while the toys are hidden below.
        StartCoroutine(CameraBackAnimation());
        for (int r = 0; r < toys.Length; r++) {
            toys[r].SetActive(false);
        }
        // Rest state: both hand bools false and both ToBeEnd flags true.
        _animator.SetBool("isRightHand", false);
        _animator.SetBool("isRightAnimationToBeEnd", true);
        _animator.SetBool("isLeftHand", false);
        _animator.SetBool("isLeftAnimationToBeEnd", true);
    }

    /// <summary>
    /// The toy actions call this right after setting isClick, so the branch normally runs. Toy
    /// colliders stay off for 3 s; then the toy is hidden, the right-hand bools are reset, isClick
    /// is cleared and the colliders are re-enabled.
    /// </summary>
    IEnumerator RightHandAnimation(GameObject toy) {
        if (isClick) {
            foreach (Collider col in Toy) {
                col.enabled = false;
            }
            yield return new WaitForSeconds(3);
            toy.SetActive(false);
            _animator.SetBool("isRightHand", false);
            _animator.SetBool("isRightAnimationToBeEnd", true);
            isClick = false;
            foreach (Collider col in Toy) {
                col.enabled = true;
            }
            if (isToy1 == true && isToy2 == true && isToy3 == true && isToy4 == true && isToy5 == true) {
                FinalTask.Play();
                _animator.SetInteger("Random", 0);
                yield return new WaitForSeconds(.5f);
                AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.sparkle);
                isGymViewCompleted = true;
                isToy1 = false;
                isToy2 = false;
                isToy3 = false;
                isToy4 = false;
                isToy5 = false;
            }
        }
        // isClick was just cleared, so Action_Close normally runs. It is skipped only if another
        // action set isClick during the 0.5 s completion wait. If isClick was false on entry, this
        // goes straight to Action_Close.
        if (!isClick) {
            Action_Close();
        }
    }

    /// <summary>
    /// Left-hand mirror of RightHandAnimation, resetting isLeftHand and isLeftAnimationToBeEnd
    /// instead.
    /// </summary>
    IEnumerator LeftHandAnimation(GameObject toy) {
        if (isClick) {
            foreach (Collider col in Toy) {
                col.enabled = false;
            }
            yield return new WaitForSeconds(3);
            toy.SetActive(false);
            _animator.SetBool("isLeftHand", false);
            _animator.SetBool("isLeftAnimationToBeEnd", true);
            isClick = false;
            foreach (Collider col in Toy) {
                col.enabled = true;
            }
            if (isToy1 == true && isToy2 == true && isToy3 == true && isToy4 == true && isToy5 == true) {
                FinalTask.Play();
                _animator.SetInteger("Random", 0);
                yield return new WaitForSeconds(.5f);
                AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.sparkle);
                isGymViewCompleted = true;
                isToy1 = false;
                isToy2 = false;
                isToy3 = false;
                isToy4 = false;
                isToy5 = false;
            }
        }
        if (!isClick) {
            Action_Close();
        }
    }

    /// <summary>
    /// After 0.4 s, shows the toy and starts two looping sounds: the toy's clip and the Baby clip,
    /// through two separate AudioManager methods.
    /// </summary>
    IEnumerator ActiveToy(GameObject toy, AudioClip ToyClip) {
        yield return new WaitForSeconds(0.4f);
        toy.SetActive(true);
        AudioManager.Instance.Playloopable_Audio(ToyClip);
        AudioManager.Instance.PlayLoopableAudio(SoundManagerGym.instance.Baby);
    }

    /// <summary>
    /// InputX stays off for 1 s, the length of the punch tween: 25 degrees on Z, 5 vibrations,
    /// elasticity 1.
    /// </summary>
    IEnumerator KeyAnimation() {
        InputX.enabled = false;
        Key.transform.DOPunchRotation(new Vector3(0, 0, 25), 1, 5, 1);
        yield return new WaitForSeconds(1);
        InputX.enabled = true;
    }

    /// <summary>
    /// Moves UIPanel, not the camera, back to UIPanelPos over 0.5 s after a 0.2 s delay; InputX is
    /// off for 1.2 s in all.
    /// </summary>
    IEnumerator CameraBackAnimation() {
        InputX.enabled = false;
        yield return new WaitForSeconds(0.2f);
        UIPanel.transform.DOMove(UIPanelPos, 0.5f);
        yield return new WaitForSeconds(1);
        InputX.enabled = true;
    }

    /// <summary>
    /// Slides UIPanel to world x = 10 over 0.5 s after a 0.2 s delay; InputX stays off for 1.4 s
    /// (0.2 + 0.2 + 1).
    /// </summary>
    IEnumerator CameraAnimation() {
        InputX.enabled = false;
        yield return new WaitForSeconds(0.2f);
        UIPanel.transform.DOMoveX(10, .5f);
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(1);
        InputX.enabled = true;
    }

    /// <summary>
    /// Flips the sun between local Y 180 and 0; the single yield only lets it run as a coroutine.
    /// </summary>
    IEnumerator SunAnimation() {
        if (isSunRotate == false) {
            sun.transform.DOLocalRotate(new Vector3(0, 180, 0), 0.5f);
            isSunRotate = true;
        } else {
            sun.transform.DOLocalRotate(new Vector3(0, 0, 0), 0.5f);
            isSunRotate = false;
        }
        yield return null;
    }

    /// <summary>
    /// Same 1 s punch and input lock as KeyAnimation, applied to the lion.
    /// </summary>
    IEnumerator LionAnimation() {
        InputX.enabled = false;
        lion.transform.DOPunchRotation(new Vector3(0, 0, 25), 1, 5, 1);
        yield return new WaitForSeconds(1);
        InputX.enabled = true;
    }

    /// <summary>
    /// Rotation.Update turns only while its component is enabled and the static isRotate is true,
    /// so both are set for 3 s; any other enabled Rotation also spins while the flag is on. toy1's
    /// collider is off for the same time.
    /// </summary>
    IEnumerator TortoiseEffect() {
        toy1.GetComponent<Collider>().enabled = false;
        AudioManager.Instance.PlayLoopableAudio(SoundManagerGym.instance.Baby);
        Tortoise_Toy.GetComponent<Rotation>().enabled = true;
        Rotation.isRotate = true;
        yield return new WaitForSeconds(3);
        Tortoise_Toy.GetComponent<Rotation>().enabled = false;
        toy1.GetComponent<Collider>().enabled = true;
        Rotation.isRotate = false;
    }

}
