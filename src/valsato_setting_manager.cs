/*
 * Animates a settings menu with level and sound buttons. It also toggles global sound with a
 * matching on/off texture. Awake sets is_open to true so that Start's call to manage_setting_panel
 * closes the menu, tucking both buttons behind the settings button. Each later call flips between
 * the tucked and spread positions. manage_sound keeps sound_flag, the button texture and the audio
 * manager in step.
 */
using UnityEngine;
using DG.Tweening;

public class valsato_setting_manager : MonoBehaviour {
	
	public static valsato_setting_manager instance;
	
	public Texture2D sound_on;
	public Texture2D sound_off;
	
	public Transform setting;
	public Transform level;
	public Transform sound;
	
	Vector3 sound_in;
	Vector3 level_in;
	
	Vector3 sound_out;
	Vector3 level_out;
	
	public bool is_open = false;
	public bool sound_flag = false;
	// Use this for initialization
	void Awake(){
		is_open = true;
		instance = this;
	}

	void Start () {
		
		// Reads the stored audio state so that the icon matches it when the scene opens.
		sound_flag = AudioManager.Instance.SoundState;
		
		if(sound_flag){
			sound.GetComponent<Renderer>().material.mainTexture = sound_on;
		}else{
			sound.GetComponent<Renderer>().material.mainTexture = sound_off;
		}
		
		// Closed positions stack the buttons behind the settings button at z offsets of -0.3 and
		// -0.6.
		level_in = new Vector3(setting.position.x,setting.position.y,setting.position.z-0.3f);
		sound_in= new Vector3(setting.position.x,setting.position.y,setting.position.z-0.6f);
		
		level_out = new Vector3(setting.position.x+0.4f,setting.position.y,setting.position.z);
		// Open positions spread the buttons along x at +0.4 and +0.8. Level travels
		// sqrt(0.4²+0.3²) = 0.5 in 0.3 s and sound travels 1.0 in 0.6 s, so both move at the same
		// speed.
		sound_out= new Vector3(setting.position.x+0.8f,setting.position.y,setting.position.z);
		
		level.position = level_in;
		sound.position = sound_in;
		
		manage_setting_panel();
	}
	
	public void manage_setting_panel(){
		if(!is_open){
			
			level.transform.DOMove(level_out,0.3f);
			sound.transform.DOMove(sound_out,0.6f);
			
			is_open = true;
		}else{
			
			is_open = false;
			level.transform.DOMove(level_in,0.3f);
			sound.transform.DOMove(sound_in,0.6f);
		}
	}
	
	public void manage_sound(){
		// The flag, the texture and the audio manager are updated together, so the icon never
		// shows a state different from the audio.
		if(sound_flag){
			
			sound.GetComponent<Renderer>().material.mainTexture = sound_off;
			sound_flag = false;
			AudioManager.Instance.Sound_State(false);

		}else{
			
			sound.GetComponent<Renderer>().material.mainTexture =sound_on;
			sound_flag = true;
			AudioManager.Instance.Sound_State(true);
		}
		
	}
	
}
