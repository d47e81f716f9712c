/*
 * Holds the street scene's voice, effect and loop clips. Awake publishes the latest instance in
 * the static instance field, through which StreetManager and StreetUIManager fetch each clip.
 */
using UnityEngine;

public class audio_manager_streetview : MonoBehaviour
{
    public static audio_manager_streetview instance;
    public AudioClip baby_wants_to_go_outside;
    public AudioClip baby_loves_to_be_outdoors;
    public AudioClip baby_enjoying_in_pram;
    public AudioClip look_she_is_happy;
    public AudioClip she_loves_to_be_in_open;
    public AudioClip particle_sound;
    public AudioClip tap_sound;
    public AudioClip pram_sound;
    
    void Awake()
    {
        instance = this;
    }
}
