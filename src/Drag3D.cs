/*
 * Lets the mouse drag this object in a plane at its starting camera depth, clamping its height
 * between the Y limits.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag3D : MonoBehaviour {

	private Transform _transform;
	private Vector3 screenPoint;
	private Vector3 offset;
	
	public float Clamp_X_Min = 0f;
	public float Clamp_X_Max;
	public float Clamp_Y_Min = 0f;
	public float Clamp_Y_Max = 0f;
	
	private void Awake() {
		_transform = transform;
	}
	
    void OnMouseDown()
    {
		screenPoint = Camera.main.WorldToScreenPoint(_transform.position);
		// Stores the gap between the object and the grab point, so the object does not snap its
		// center onto the cursor.
		offset = _transform.position - Camera.main.ScreenToWorldPoint(new Vector3(AIS.InputX.mousePosition.x, AIS.InputX.mousePosition.y, screenPoint.z));
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(AIS.InputX.mousePosition.x, AIS.InputX.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// With both Y limits left at 0, the height stays fixed at 0.
		_transform.localPosition = new Vector3(curPosition.x, Mathf.Clamp(curPosition.y, Clamp_Y_Min, Clamp_Y_Max), curPosition.z);
	}


}
