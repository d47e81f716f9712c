using UnityEngine;

using AIS;
	
/// <summary>
/// Tap button that on release calls Action on the reference object and passes its own name as the
/// argument.
/// </summary>
public class ButtonArgXX : MonoBehaviour 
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
		 
			// Scales x by the ratio of the current aspect to 4:3; at 16:9 (1.78) an x of 3 becomes
			// about 4.
			newPos.x = ( (float)Screen.width / (float)Screen.height ) * newPos.x / referenceAspect;
			_transform.localPosition = newPos;
		}
	
		Button_Default_scale = _transform.localScale;

	}
	void OnMouseDown () 
	{
		if(InputX.enabled == false)
			return;
		
		// Only x and y are enlarged; z keeps its scale so depth stays as it was.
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
			// A single Action handler receives the button name as its argument, unlike ButtonXX,
			// which builds the method name.
			Button_Reference.SendMessage("Action",name);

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
