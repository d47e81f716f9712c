/*
 * Scales a tapped object up while it is pressed. On a release over it, the object restores its
 * scale and sends "Action_" plus its own GameObject name to Button_Reference, so one receiver
 * script can hold a method for each button. Awake can stretch the local x position to fit the
 * screen's aspect ratio, and each mouse handler does nothing while InputX.enabled is false.
 */
using UnityEngine;

using AIS;
	
public class ButtonXX : MonoBehaviour 
{
	public Vector3 Button_Scale = new Vector3(1.2f, 1.2f, 1.2f);
	public float referenceAspect =  1.33333f;
	
	public GameObject Button_Reference;
	
	Vector3 Button_Default_scale;
	
	Transform _transform;
	
	public bool Reposition_Required;
	 
	void Awake() 
	{  
		_transform = transform;
		
		if(Reposition_Required) 
		{
			Vector3 newPos = _transform.localPosition;
		 
			newPos.x = ( (float)Screen.width / (float)Screen.height ) * newPos.x / referenceAspect;
			_transform.localPosition = newPos;
		}
	
		Button_Default_scale = _transform.localScale;

	}
	void OnMouseDown () 
	{
		if(InputX.enabled == false)
			return;
		
		_transform.localScale = new Vector3(Button_Scale.x, Button_Scale.y, _transform.localScale.z);
		
	}
	
	
	
	void OnMouseUpAsButton()
	{
		if(InputX.enabled == false)
			return;

		if(Button_Reference == null)
		{
			Debug.Log("Error..! : Please assign the button Reference or button reference is not active");	
		}
		else
		{
			Button_Reference.SendMessage("Action_" + name);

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
