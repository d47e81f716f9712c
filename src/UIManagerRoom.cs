/*
 * Handles the room scene's Action_Level button message by loading Level_Scene.
 */
using UnityEngine;
using AIS;

public class UIManagerRoom : MonoBehaviour {
	
	void Start () 
	{
		
	}
	void Update () {
	
	}

	
	void Action_Level()
	{
		Application.LoadLevel("Level_Scene");
		
	}

}
