/*
 * Lets the user drag this object while "finger_grabbing" is selected: the press stores its screen
 * depth, and each drag maps the pointer back to world space.
 */
using UnityEngine;
using AIS;

public class Draggggg1 : MonoBehaviour
{
    public static Draggggg1 instance;

    private Vector3 screenPoint;

    public string hand_name;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
    }


    private void OnMouseDown()
    {
        // Only this point's z is used later, as the depth for converting the pointer.
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.localPosition);
    }

    private void OnMouseDrag()
    {
        if (valsato_button_manager.instance.selected_function.Equals("finger_grabbing"))
        {
            hand_name = gameObject.name;

            print("hand name on drag :" + hand_name);

            Vector3 curScreenPoint = new Vector3(InputX.mousePosition.x, InputX.mousePosition.y, screenPoint.z);
            Vector3 currentPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);

            if (hand_name.Equals("l_hand"))
            {
                // x and y stay fixed, and z is clamped to -6.44 to -6.3, so a pointer z of -6.0
                // becomes -6.3.
                transform.localPosition = new Vector3(-0.32f, 0.390f, Mathf.Clamp(currentPosition.z, -6.44f, -6.3f));
            }
            else
            {
                transform.localPosition = currentPosition;
            }
        }
    }
}
