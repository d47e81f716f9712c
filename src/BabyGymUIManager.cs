/*
 * Runs the gym scene's opening camera move and its settings buttons. Start registers
 * GymViewCompleted as BabyGymManager's completion callback, matches the sound button texture to
 * AudioManager's state and starts move_cam, which keeps InputX off while the camera flies in, then
 * shows the UI objects. The settings button toggles PanelOn and PanelOff, which fan the level and
 * sound buttons out from the settings button or pull them back. Completion opens the panel and
 * swaps the level button's shader; Escape or the level button loads "Level_Scene".
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using AIS;

public class BabyGymUIManager : MonoBehaviour {

    public Shader Zooming_Shader;

    bool isSettingPanelOpen;

    public GameObject SettingButton;

    public GameObject SettingButtonTarget;

    public GameObject LevelButton;

    public GameObject LevelButtonTarget;

    public GameObject SoundButtonTarget;

    public GameObject SoundButton;

    public Texture2D SoundOnTexture;

    public Texture2D SoundOffTexture;

    public GameObject[] UI;

    public Transform cam_first_pos;
    public Transform cam_last_pos;
    public Camera cam;

    void Start() {
        // The isGymViewCompleted setter calls this delegate directly, so it has to be assigned
        // before the gym is completed.
        BabyGymManager.OnGymViewCompleted = GymViewCompleted;
        if (AudioManager.Instance.SoundState) {
            AudioManager.Instance.Sound_State(true);
            SoundButton.GetComponent<Renderer>().material.mainTexture = SoundOnTexture;
        } else {
            SoundButton.GetComponent<Renderer>().material.mainTexture = SoundOffTexture;
            AudioManager.Instance.Sound_State(false);
        }
        // Input stays off until move_cam ends; the camera starts at cam_first_pos, turned 31
        // degrees about Y.
        InputX.enabled = false;
        cam.transform.position = cam_first_pos.position;
        cam.transform.Rotate(new Vector3(0, 31, 0));
        StartCoroutine("move_cam");
    }

    /// <summary>
    /// Timeline: at 1 s a 2 s move to cam_last_pos starts. At 1.8 s the start vocal plays and a 1.5
    /// s rotation to X 33.14 begins. The move ends at 3 s and the rotation at 3.3 s, when the UI is
    /// shown and input returns.
    /// </summary>
    IEnumerator move_cam() {
        yield return new WaitForSeconds(1);
        cam.transform.DOMove(cam_last_pos.position, 2f);
        yield return new WaitForSeconds(0.8f);
        AudioManager.Instance.PlayVocalAudio(SoundManagerGym.instance.start);
        cam.transform.DORotate(new Vector3(33.13635f, 0, 0), 1.5f);
        yield return new WaitForSeconds(1.5f);
        foreach (var x in UI)
            x.SetActive(true);
        InputX.enabled = true;
    }
    void Awake() {
        // If the promotion singleton is missing, loads scene index 0 and skips the rest of Awake.
        if (PRIDALIN.Promotion.PRIDALINPromotion.Instance == null) { Application.LoadLevel(0); return; }
    }

    void Update() {
        if (InputX.GetKeyUp(KeyCode.Escape))
            Application.LoadLevel("Level_Scene");
    }

    /// <summary>
    /// PanelOn also sets isSettingPanelOpen, so the next settings tap closes the panel.
    /// </summary>
    void GymViewCompleted() {
        StartCoroutine(PanelOn());
        LevelButton.GetComponent<Renderer>().material.shader = Zooming_Shader;
    }

    void Action_SettingButton() {
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        if (isSettingPanelOpen == false) {
            StartCoroutine(PanelOn());
        } else if (isSettingPanelOpen == true) {
            StartCoroutine(PanelOff());
        }
    }

    void Action_LevelButton() {
        AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
        Debug.Log("Level Was Loaded Here");
        Application.LoadLevel("Level_Scene");
    }

    /// <summary>
    /// The tap sound plays only in the turn-on branch; turning sound off is silent.
    /// </summary>
    void Action_SoundButton() {
        if (AudioManager.Instance.SoundState) {
            AudioManager.Instance.Sound_State(false);
            SoundButton.GetComponent<Renderer>().material.mainTexture = SoundOffTexture;
        } else {
            SoundButton.GetComponent<Renderer>().material.mainTexture = SoundOnTexture;
            AudioManager.Instance.PlayOneShotAduio(SoundManagerGym.instance.tap);
            AudioManager.Instance.Sound_State(true);
        }
    }

    /// <summary>
    /// Steps the camera one axis per second: Z to -0.51, X to 0.08, Y to 0.22; InputX is off for
    /// 3.3 s.
    /// </summary>
    IEnumerator CameraAnimation() {
        InputX.enabled = false;
        yield return new WaitForSeconds(0.3f);
        cam.transform.DOMoveZ(-.51f, 1f);
        yield return new WaitForSeconds(1);
        cam.transform.DOMoveX(.08f, 1f);
        yield return new WaitForSeconds(1);
        cam.transform.DOMoveY(.22f, 1f);
        yield return new WaitForSeconds(1);
        InputX.enabled = true;
    }

    /// <summary>
    /// Both buttons are snapped onto the settings button, then tweened to their targets over 0.5 s,
    /// with InputX off for that time.
    /// </summary>
    IEnumerator PanelOn() {
        InputX.enabled = false;
        isSettingPanelOpen = true;
        LevelButton.transform.position = SettingButton.transform.position;
        SoundButton.transform.position = SettingButton.transform.position;
        LevelButton.SetActive(true);
        SoundButton.SetActive(true);
        LevelButton.transform.DOMove(LevelButtonTarget.transform.position, 0.5f);
        SoundButton.transform.DOMove(SoundButtonTarget.transform.position, 0.5f);
        yield return new WaitForSeconds(0.5f);
        InputX.enabled = true;
    }

    /// <summary>
    /// The buttons tween to SettingButtonTarget, whereas PanelOn starts them at SettingButton's
    /// position. They are hidden at 0.45 s, just before the tween ends, and input returns at 0.5 s.
    /// </summary>
    IEnumerator PanelOff() {
        InputX.enabled = false;
        isSettingPanelOpen = false;
        LevelButton.transform.DOMove(SettingButtonTarget.transform.position, 0.5f);
        SoundButton.transform.DOMove(SettingButtonTarget.transform.position, 0.5f);
        yield return new WaitForSeconds(0.45f);
        LevelButton.SetActive(false);
        SoundButton.SetActive(false);
        yield return new WaitForSeconds(0.05f);
       
        InputX.enabled = true;
    }
}
