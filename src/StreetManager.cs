/*
 * Drives the stroller walk. While the static isMove flag is set, it translates BabyStroller along
 * -x, spins the wheels and loops the pram sound. It also maps the x position onto a 0-to-1
 * progress value shown through the _CutOff property of the progress bar's shared material, and
 * fires four voice clips once each as progress passes 0.1, 0.4, 0.6 and 0.9. Crossing x = -100
 * sets isStreetViewCompleted, whose setter calls the OnStreetViewCompleted delegate. Movement and
 * completion state are static so the press handler and UI manager can read and set them.
 */
using PRIDALIN.Promotion;
using DG.Tweening;
using UnityEngine;

public class StreetManager : MonoBehaviour
{
    public Transform BabyStroller;
    public Camera _MainCam;
    public static bool isMove;
    public static float Speed;
    public Transform ProgressBar;
    private float ProgressValue;
    public GameObject Btn;
    public Texture[] buttonTexture;
    public GameObject pram_remote;
    public Transform progressbar_frame;
    public Transform down_pos, up_pos;

    private bool move = false;
    private bool isvocalPlaying1 = false;
    private bool isvocalPlaying2 = false;
    private bool isvocalPlaying3 = false;
    private bool isvocalPlaying4 = false;

    public delegate void onStreetViewCompleted();

    public static onStreetViewCompleted OnStreetViewCompleted;

    private static bool _isStreetViewCompleted;

    void Awake()
    {
        if (PRIDALINPromotion.Instance == null)
        {
            Application.LoadLevel(0);
        }
        // Statics outlive the scene, so they are reset here on load; assigning false to
        // isStreetViewCompleted does not call the delegate.
        isMove = false;
        Speed = 0;
        isStreetViewCompleted = false;
    }

    void Start()
    {
        Invoke("play_first_vocal", 1.0f);
        // Parenting makes the camera travel with the stroller.
        _MainCam.transform.SetParent(BabyStroller);
        // sharedMaterial edits the material asset itself, so the bar starts empty for every
        // renderer using it.
        ProgressBar.GetComponent<Renderer>().sharedMaterial.SetFloat("_CutOff", 0);
    }

    void play_first_vocal()
    {
        AudioManager.Instance.PlayVocalAudio(audio_manager_streetview.instance.baby_wants_to_go_outside); 
    }

    void move_bar_up()
    {
        progressbar_frame.DOMove(up_pos.position, 1);
    }

    void Update()
    {
        if (isMove)
        {
            // Any Speed below 6 becomes 2, so from x = 0 the stroller needs 50 seconds of holding
            // to cover the 100 units to completion.
            if (Speed < 6.0f)
            {
                Speed = 2.0f;
            }
            BabyStroller.Translate(Vector3.left * Time.deltaTime * Speed);
        }
        else if (!isMove && !isStreetViewCompleted)
        {
            // move records that the pram loop was started, so it starts and stops once per press
            // and release rather than every frame.
            if (move)
            {
                move = false;
                AudioManager.Instance.Stoploopable_Audio();
            }
            if (Speed > 1.0f)
            {
                Speed = 0.0f;
                BabyStroller.Translate(Vector3.left * Time.deltaTime * Speed);
                ProgressValue = NormalizeValue(BabyStroller.position.x, 0, -100);
                ProgressBar.GetComponent<Renderer>().sharedMaterial.SetFloat("_CutOff", ProgressValue);
            }
            StopWheels();
        }
        if (isMove && !isStreetViewCompleted)
        {
            
            if (!move)
            {
                move = true;
                AudioManager.Instance.Playloopable_Audio(audio_manager_streetview.instance.pram_sound);
            }
            // Example: at x = -40, (-40 - 0) / (-100 - 0) gives 0.4.
            ProgressValue = NormalizeValue(BabyStroller.position.x, 0, -100);
            if (ProgressValue > 0.01f)
            {
                progressbar_frame.DOMove(down_pos.position, 1);
            }
            ProgressBar.GetComponent<Renderer>().sharedMaterial.SetFloat("_CutOff", ProgressValue);
            RotateWheels();

            // Each flag lets its clip play once per scene load; a later clip cuts off an earlier
            // one still playing on the vocal channel.
            if(ProgressValue > 0.1f && !isvocalPlaying1)
            {
                isvocalPlaying1 = true;
                AudioManager.Instance.PlayVocalAudio(audio_manager_streetview.instance.baby_enjoying_in_pram);
            }

            if (ProgressValue > 0.4f && !isvocalPlaying2)
            {
                isvocalPlaying2 = true;
                AudioManager.Instance.PlayVocalAudio(audio_manager_streetview.instance.she_loves_to_be_in_open);
            }

            if (ProgressValue > 0.6f && !isvocalPlaying3)
            {
                isvocalPlaying3 = true;
                AudioManager.Instance.PlayVocalAudio(audio_manager_streetview.instance.baby_loves_to_be_outdoors);
            }

            if (ProgressValue > 0.9f && !isvocalPlaying4)
            {
                isvocalPlaying4 = true;
                AudioManager.Instance.PlayVocalAudio(audio_manager_streetview.instance.look_she_is_happy);
            }

            if (ProgressValue > 0.97f)
            {
                Invoke("move_bar_up", 1.0f);
            }

            if (ProgressValue > 0.99f)
            {
                pram_remote.SetActive(false);
            }
        }
        // Checking the backing field keeps the setter and its callback to a single run.
        if (BabyStroller.position.x < -100 && !_isStreetViewCompleted)
        {
            isStreetViewCompleted = true;
        }
    }

    private float NormalizeValue(float value, float min, float max)
    {
        value = (value - min) / (max - min);
        return value;
    }

    public static bool isStreetViewCompleted
    {
        get { return _isStreetViewCompleted; }
        set { _isStreetViewCompleted = value; if (value) { OnStreetViewCompleted(); } }
    }

    public GameObject[] Wheels;

    void RotateWheels()
    {
        for (int i = 0; i < Wheels.Length; i++)
        {
            // 90 × 6 gives 540 degrees per second about z.
            Wheels[i].transform.Rotate(0, 0, 90 * Time.deltaTime * 6.0f);
        }
    }

    private void StopWheels()
    {
        for (int i = 0; i < Wheels.Length; i++)
        {
            // Zero duration snaps the wheels straight back to zero rotation.
            Wheels[i].transform.DORotate(new Vector3(0, 0, 0), 0.0f);
        }
    }
}
