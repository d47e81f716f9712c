/*
 * Lets the player drag this object with the mouse: pressing stores its screen depth and cursor
 * offset, then each drag frame places it under the cursor at that depth, with Y clamped.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag3D_Welvonia : MonoBehaviour
{
    private Transform _transform;      // Game Object Transform.
    private Vector3 screenPoint;
    private Vector3 offset;
    public float Clamp_X_Min;
    public float Clamp_X_Max;

    public float Clamp_Y_Min;
    public float Clamp_Y_Max;

    void Awake()
    {
        _transform = transform;
    }

    void OnMouseDown()
    {
        // The saved z keeps every later cursor projection at the object's initial camera distance.
        screenPoint = Camera.main.WorldToScreenPoint(_transform.position);
        offset = _transform.localPosition - Camera.main.ScreenToWorldPoint
            (new Vector3(AIS.InputX.mousePosition.x, AIS.InputX.mousePosition.y, screenPoint.z));
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(AIS.InputX.mousePosition.x, AIS.InputX.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // With Clamp_Y_Min 0 and Clamp_Y_Max 5, a target y of 7 becomes 5.
        _transform.localPosition = new Vector3(curPosition.x, Mathf.Clamp(curPosition.y, Clamp_Y_Min, Clamp_Y_Max), curPosition.z);
    }

}
