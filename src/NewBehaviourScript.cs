/*
 * While dragged, each call moves the object up to 1 world unit toward the cursor, projected onto
 * the plane at the object's own z.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class NewBehaviourScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }


    void OnMouseDrag()
    {
        Vector3 screenPos = AIS.InputX.mousePosition;
        // Using the camera distance as z makes ScreenToWorldPoint land at the object's depth.
        screenPos.z = transform.position.z - Camera.main.transform.position.z;
        screenPos = Camera.main.ScreenToWorldPoint(screenPos);
        screenPos.z = transform.position.z;
        transform.position = Vector3.MoveTowards(transform.position, screenPos, 1f);
    }
}
