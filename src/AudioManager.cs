/*
 * Plays clips on four separate AudioSource channels and holds the global mute state. Each play
 * method stops its channel, sets loop and clip, then plays, so a new call cuts off whatever that
 * channel had. The SFX channel is shared by one-shots and a loop, and the Ambience channel by
 * Playloopable_Audio and PlayAmbienceBGAudio. Sound_State mutes or unmutes everything through
 * AudioListener.volume and records the choice in SoundState for UI code to read.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static bool isInAppInit;
    public AudioSource audioSource_BG, audioSource_SFX, audioSource_Vocal, audioSource_Ambience;

    public static AudioManager Instance;
    public bool SoundState = true;

    private void Awake()
    {
        // Only the first instance registers; later ones stay alive but are never reached through
        // Instance.
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public void PlayOneShotAduio(AudioClip _audioClip)
    {
        audioSource_SFX.Stop();
        audioSource_SFX.loop = false;
        audioSource_SFX.clip = _audioClip;
        audioSource_SFX.Play();
    }

    public void PlayLoopableAudio(AudioClip _audioClip)
    {
        audioSource_SFX.Stop();
        audioSource_SFX.loop = true;
        audioSource_SFX.clip = _audioClip;
        audioSource_SFX.Play();
    }

    public void StopLoopableAudio()
    {
        audioSource_SFX.Stop();
        audioSource_SFX.loop = false;
    }

    public void PlayBGAudio(AudioClip _audioClip)
    {
        audioSource_BG.Stop();
        audioSource_BG.loop = true;
        audioSource_BG.clip = _audioClip;
        audioSource_BG.Play();
    }

    public void PlayVocalAudio(AudioClip _audioClip)
    {
        audioSource_Vocal.Stop();
        audioSource_Vocal.loop = false;
        audioSource_Vocal.clip = _audioClip;
        audioSource_Vocal.Play();
    }

    public void Playloopable_Audio(AudioClip _audioClip)
    {
        audioSource_Ambience.Stop();
        audioSource_Ambience.loop = true;
        audioSource_Ambience.clip = _audioClip;
        audioSource_Ambience.Play();
    }

    public void Stoploopable_Audio()
    {
        audioSource_Ambience.Stop();
        audioSource_Ambience.loop = false;
    }

    public void PlayAmbienceBGAudio(AudioClip _audioClip)
    {
        audioSource_Ambience.Stop();
        // This volume stays on the Ambience source, so a later Playloopable_Audio call also plays
        // at 0.65.
        audioSource_Ambience.volume = 0.65f;
        audioSource_Ambience.loop = false;
        audioSource_Ambience.clip = _audioClip;
        audioSource_Ambience.Play();
    }

    public void Sound_State(bool value)
    {
        if (value == true)
        {
            SoundState = true;
            AudioListener.volume = 1;
        }
        else if (value == false)
        {
            SoundState = false;
            AudioListener.volume = 0;
        }
    }
}
