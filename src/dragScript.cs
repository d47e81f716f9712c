/*
 * Moves the object with mouse drags: a press stores its screen depth and cursor offset, which each
 * drag step reuses.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class dragScript : MonoBehaviour
{
    private Transform _transform;
    private Vector3 screenPoint;
    private Vector3 offset;
	
	public float Clamp_X_Min;
	public float Clamp_X_Max;
	public float Clamp_Y_Min;
	public float Clamp_Y_Max;
	
 
 	private void Awake () 
	{
		_transform=transform;
	}

    void OnMouseDown()
    {
        // The screen z keeps the object's camera depth for later screen-to-world conversions.
        screenPoint = Camera.main.WorldToScreenPoint(_transform.position);
        offset = _transform.position - Camera.main.ScreenToWorldPoint(new Vector3(AIS.InputX.mousePosition.x,AIS.InputX.mousePosition.y, screenPoint.z));
    }
 
    void OnMouseDrag()
    {
        var curScreenPoint = new Vector3(AIS.InputX.mousePosition.x,AIS.InputX.mousePosition.y, screenPoint.z);
        var currentPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
	
		// Only Y is clamped here; for example, a range of 0 to 5 turns 7 into 5.
		float currentPosY = Mathf.Clamp(currentPosition.y, Clamp_Y_Min, Clamp_Y_Max);
		
        _transform.localPosition = new Vector3(currentPosition.x, currentPosY,currentPosition.z);
    }
}
