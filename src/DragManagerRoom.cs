/*
 * Lets the user drag a grab handle within a small clamped box and snaps it back to the pose it had
 * at Start on any left-button release. Grabbing a handle named LeftFingerGrabObj or
 * RightFingerGrabObj raises the matching static IKManager flag, and Update clears both flags on
 * release, so the hand follows only while a handle is held.
 */
using UnityEngine;
using AIS;

public class DragManagerRoom : MonoBehaviour {
	
	private Vector3 screenPoint;
	private Vector3 offset;	
	public Vector3 scanPos;
	Quaternion TransRotation;
	public static bool isDrag;
	Transform trans;
	
	public static  DragManagerRoom instance;



	void Start () {

		isDrag = false;
		trans = transform;
		instance = this;
	
		scanPos = transform.localPosition;
		TransRotation = transform.localRotation;
	}

	void Update () {
	
		// This is checked every frame rather than in OnMouseUp, so a release anywhere on screen
		// ends the drag and restores the pose.
		if(InputX.GetMouseButtonUp(0))
		{
			isDrag = false;
			IKManager.isIKLeft = false;
			IKManager.isIKRight = false;
			
			trans.localPosition = scanPos;	
			trans.localRotation = TransRotation;
		}
	}
	void OnMouseDown()
	{
		isDrag =true;

		if(trans.name == "LeftFingerGrabObj")
		{
			IKManager.isIKLeft = true;		
		}
		if(trans.name == "RightFingerGrabObj")
		{
			IKManager.isIKRight =true;		
		}
		
		if( this.enabled == false )
			return;

		screenPoint = Camera.main.WorldToScreenPoint(trans.position);
		
		// The handle is at its rest position here, so the drag plane stays at the handle's starting
		// distance from the camera.
		offset = trans.position - Camera.main.ScreenToWorldPoint(new Vector3(InputX.mousePosition.x, InputX.mousePosition.y, screenPoint.z));
	}
	
	
	void OnMouseDrag(){
		if( this.enabled == false )
			return;

		if(isDrag)
		{
			Vector3 curScreenPoint = new Vector3(InputX.mousePosition.x, InputX.mousePosition.y, screenPoint.z);
			
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
			trans.position = curPosition + offset;
			
			// Local x is limited to -0.30..-0.04 and y to 0.63..0.65; a drag to local x -0.5 is
			// pulled back to -0.30.
			float X = Mathf.Clamp(trans.localPosition.x,-0.30f,-0.04f);
			float Y = Mathf.Clamp(trans.localPosition.y,0.63f,0.65f);
			
			trans.localPosition = new Vector3(X,Y,transform.localPosition.z);
		}
		if(!isDrag)
		{
			transform.localPosition = scanPos;	
			transform.localRotation = TransRotation;
		}
	}
}
