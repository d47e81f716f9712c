/*
 * Holds the audio clips assigned in the Inspector; Awake stores this component in the static
 * instance, and the other scripts read clips from it and hand them to AudioManager.
 */
using UnityEngine;

public class audio_manager_valsato : MonoBehaviour
{
	public static audio_manager_valsato instance;

	public AudioClip time_to_wake_up;
	public AudioClip get_up_my_dear;
	public AudioClip she_is_sleepy;
	public AudioClip very_good;
	public AudioClip loving_this_toy;
	public AudioClip having_fun;
	public AudioClip favourate_rattle;
	public AudioClip rub_hand_on_face;
	public AudioClip particle_sound;
	public AudioClip tap_sound;
	public AudioClip rattle_sound;
	public AudioClip baby_cry;
	public AudioClip baby_smile;
	public AudioClip baby;

	void Awake()
	{
		instance = this;
	}

}
