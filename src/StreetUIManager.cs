/*
 * Runs the street scene's UI and ending. Start installs StreetViewComplete as the StreetManager
 * completion callback and matches the sound button texture to AudioManager.SoundState. On
 * completion it stops the pram loop, clears the movement flags, tweens the camera toward
 * FinishCamera over 1 second and plays the particles and a sound. It then turns off AIS.InputX and
 * loads Level_Scene 2.5 seconds later. The Action_ methods play a tap sound, then open or close
 * the settings panel, return to Level_Scene or toggle sound.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class StreetUIManager : MonoBehaviour
{
    public GameObject SettingButton, SettingButtonTarget;
    public GameObject LevelButton, LevelButtonTarget;
    public GameObject SoundButtonTarget, SoundButton;
    public Texture2D SoundOnTexture, SoundOffTexture;
    public GameObject MainCamera;
    public Transform FinishCamera;
    public ParticleSystem finalTask;
    private bool isSettingPanelOpen;

    void Start()
    {
        // Assignment replaces any previously registered handler rather than adding to it.
        StreetManager.OnStreetViewCompleted = StreetViewComplete;
        if (AudioManager.Instance.SoundState)
        {
            
            // Re-applying the stored state restores AudioListener.volume in this scene.
            AudioManager.Instance.Sound_State(true);
            SoundButton.GetComponent<Renderer>().material.mainTexture = SoundOnTexture;
        }
        else
        {
            SoundButton.GetComponent<Renderer>().material.mainTexture = SoundOffTexture;
            
            AudioManager.Instance.Sound_State(false);
        }
    }

    private void Update()
    {
        if(AIS.InputX.GetKeyUp(KeyCode.Escape))
        {
            Application.LoadLevel("Level_Scene"); ;
        }
    }

    private void StreetViewComplete()
    {
        AudioManager.Instance.Stoploopable_Audio();
        StreetManager.isMove = false;
        StreetManager.Speed = 0;
        Rotation.isRotate = false;
        MainCamera.transform.DOLocalMove(FinishCamera.position, 1);
        MainCamera.transform.DOLocalRotate(FinishCamera.localEulerAngles, 1);
        finalTask.Play();
        AudioManager.Instance.PlayOneShotAduio(audio_manager_streetview.instance.particle_sound);
        // Input stays off until the scene load, so no further taps reach the scene.
        AIS.InputX.enabled = false;
        Invoke("move_to_level_screen", 2.5f);
    }

    void move_to_level_screen()
    {
        Application.LoadLevel("Level_Scene");
    }

    void Action_SettingButton()
    {
        AudioManager.Instance.PlayOneShotAduio(audio_manager_streetview.instance.tap_sound);
        // isSettingPanelOpen is flipped inside each coroutine, so the next tap runs the opposite
        // one.
        if (!isSettingPanelOpen)
        {
            StartCoroutine(PanelOn());
        }
        else if (isSettingPanelOpen)
        {
            StartCoroutine(PanelOff());
        }
    }

    void Action_LevelButton()
    {
        AudioManager.Instance.PlayOneShotAduio(audio_manager_streetview.instance.tap_sound);
        Debug.Log("Level Was Loaded Here");
        Application.LoadLevel("Level_Scene");
    }

    private void Action_SoundButton()
    {
        AudioManager.Instance.PlayOneShotAduio(audio_manager_streetview.instance.tap_sound);
        if (AudioManager.Instance.SoundState)
        {
            AudioManager.Instance.Sound_State(false);
            SoundButton.GetComponent<Renderer>().material.mainTexture = SoundOffTexture;
        }
        else
        {
            SoundButton.GetComponent<Renderer>().material.mainTexture = SoundOnTexture;
            AudioManager.Instance.Sound_State(true);
        }
    }

    IEnumerator PanelOn()
    {
        // Input is off for the 0.5-second tween so a tap cannot start a second animation midway.
        AIS.InputX.enabled = false;
        isSettingPanelOpen = true;
        // Both buttons start at the settings button and slide out to their targets.
        LevelButton.transform.position = SettingButton.transform.position;
        SoundButton.transform.position = SettingButton.transform.position;
        LevelButton.SetActive(true);
        SoundButton.SetActive(true);
        LevelButton.transform.DOMove(LevelButtonTarget.transform.position, 0.5f);
        SoundButton.transform.DOMove(SoundButtonTarget.transform.position, 0.5f);
        yield return new WaitForSeconds(0.5f);
        AIS.InputX.enabled = true;
    }

    IEnumerator PanelOff()
    {
        AIS.InputX.enabled = false;
        isSettingPanelOpen = false;
        LevelButton.transform.DOMove(SettingButtonTarget.transform.position, 0.5f);
        SoundButton.transform.DOMove(SettingButtonTarget.transform.position, 0.5f);
        // The buttons are hidden at 0.45 s, just before the 0.5-second tween ends, and input
        // returns at 0.5 s.
        yield return new WaitForSeconds(0.45f);
        LevelButton.SetActive(false);
        SoundButton.SetActive(false);
        yield return new WaitForSeconds(0.05f);
        AIS.InputX.enabled = true;
    }
}
