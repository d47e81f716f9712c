/*
 * Counts face rubs. Each collision from face_rub_hand, at most one every 2.3 seconds, plays a
 * particle and a sound, cancels the rub hint and adds a smile step, and a smile is triggered while
 * smile_pid is below 5.
 */
using UnityEngine;

public class manage_smile_anim : MonoBehaviour
{
	bool flag;
	public ParticleSystem face_rub_particle;

	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.name.Equals("face_rub_hand"))
		{
			if(!flag)
			{
				flag = true;
				face_rub_particle.Play();
				AudioManager.Instance.PlayAmbienceBGAudio(audio_manager_valsato.instance.particle_sound);
				Invoke("reset_flag",2.3f);
				valsato_button_manager.instance.rub_hand_flag = true;
				valsato_button_manager.instance.cancel_rub_hand();
				progress_manager_valsato.Instance.smile_increase_progress();

				// smile_pid has already been raised at this point, so the fifth rub shows no
				// smile.
				if(progress_manager_valsato.Instance.smile_pid < 5)
				{
					if(!AudioManager.Instance.audioSource_SFX.isPlaying)
					{
					AudioManager.Instance.PlayOneShotAduio(audio_manager_valsato.instance.baby_smile);
					}
					ik_movement.instance.manage_smile();
				}
			}
		}
	}

	void reset_flag()
	{
		flag = false;
	}
}
