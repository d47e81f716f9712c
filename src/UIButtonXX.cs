/*
 * A tap button that scales while pressed and sends "Action_" plus its name to Button_Reference. It
 * also records its world position on press and on release and fires only if it moved less than 0.2
 * units, so a button moved between press and release does not trigger.
 */
using UnityEngine;

using AIS;

	
public class UIButtonXX : MonoBehaviour 
{
	  
	public Vector3 Button_Scale = new Vector3(1.2f, 1.2f, 1.2f);
	public float referenceAspect =  1.33333f;
	
	public GameObject Button_Reference;
	
	Vector3 Button_Default_scale;
	
	Transform _transform;
	
	public bool Reposition_Required;
	
	Vector3 Down_Pos;
	Vector3 Up_Pos;
	
	void Awake() 
	{
		_transform = transform;
		
		if(Reposition_Required)
		{
			Vector3 newPos = _transform.localPosition;
		 
			// Scales x by the current aspect over referenceAspect: at 1920x1080 (aspect 1.778) an
			// x of 3 becomes 3 × 1.778 / 1.333 ≈ 4.
			newPos.x = ( (float)Screen.width / (float)Screen.height ) * newPos.x / referenceAspect;
			_transform.localPosition = newPos;
		}
	
	  	
		Button_Default_scale = _transform.localScale;

	}
	void OnMouseDown () 
	{
		if(InputX.enabled == false)
			return;
	
		Down_Pos = _transform.position;
		
		_transform.localScale = new Vector3(Button_Scale.x, Button_Scale.y, _transform.localScale.z);
		
	}
	void OnMouseUpAsButton()
	{
		if(InputX.enabled == false)
			return;

		Up_Pos = _transform.position;
		
		if(Button_Reference == null)
		{
			Debug.Log("Error..! : Please assign the button Reference or button reference is not active");	
		}
		else
		{
			float dis = Vector3.Distance(Down_Pos,Up_Pos);
			
			// A press at x 0 released at x 0.5 gives a distance of 0.5, so no message is sent,
			// though the scale is still restored.
			if(dis < .2f)
			{
				Button_Reference.SendMessage("Action_" + name);
			}
			_transform.localScale = Button_Default_scale;
		}
	}
	void OnMouseUp()
	{
		if(InputX.enabled == false)
			return;
		
		_transform.localScale = Button_Default_scale;
	}
 }
