/*
 * Holds the gym scene's audio clips behind a static instance set in Start. PlayAppriciationVocal
 * restarts AudioManager's vocal source with a random, non-looping clip from AppriciationVocal.
 */
using UnityEngine;

public class SoundManagerGym : MonoBehaviour
{

    public AudioClip start;

    public AudioClip[] AppriciationVocal;

    public AudioClip tap;

    public AudioClip sparkle;

    public AudioClip Baby;

    public AudioClip Toy1Clip;

    public AudioClip[] Rattle;

    public static SoundManagerGym instance;

    int RandomVocalID;

    void Start()
    {
        instance = this;
    }

    void Update()
    {

    }

    public void PlayAppriciationVocal()
    {
        RandomVocalID = Random.Range(0, 5);
        // The integer form of Random.Range excludes the maximum, so x covers every index; an empty
        // array gives 0, which is out of range.
        int x = Random.Range(0, AppriciationVocal.Length);
        AudioManager.Instance.audioSource_Vocal.Stop();
        AudioManager.Instance.audioSource_Vocal.loop = false;
        AudioManager.Instance.audioSource_Vocal.clip = AppriciationVocal[x];
        AudioManager.Instance.audioSource_Vocal.Play();
    }
}
