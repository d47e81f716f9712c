/*
 * Picks up whatever collider the cursor hits on mouse press and lifts it 0.4 along local y. While
 * held, it follows the cursor at its own depth from the camera, and on release it drops back at
 * its remembered position. Awake stores the latest instance in the static instance field.
 */
using UnityEngine;

public class valsato_drag_manager : MonoBehaviour
{
    Transform current_obj;

    public static valsato_drag_manager instance;

    RaycastHit hit;

    public string hand_name;

    Ray ray;
    Vector3 main_pos;

    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        current_obj = null;
    }

    // Update is called once per frame
    void Update()
    {
        if (AIS.InputX.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(AIS.InputX.mousePosition);

            if (Physics.Raycast(ray, out hit))
            {
                // Saved before the lift, so release returns the object to where it was picked.
                main_pos = hit.collider.gameObject.transform.position;
                current_obj = hit.collider.gameObject.transform;
                current_obj.localPosition = new Vector3(current_obj.localPosition.x, current_obj.localPosition.y + 0.4f, current_obj.localPosition.z);
            }
            else
            {
                current_obj = null;
            }
        }

        if (AIS.InputX.GetMouseButtonUp(0))
        {
            if (current_obj != null)
            {
                // The release check runs before the follow step, so the object does not chase the
                // cursor on the release frame.
                current_obj.position = main_pos;
                current_obj = null;
            }
        }
        if (current_obj != null)
        {
            Vector3 screenPos = Camera.main.WorldToScreenPoint(current_obj.position);
            // Reusing the object's screen-space z keeps it at the same camera distance.
            current_obj.position = Camera.main.ScreenToWorldPoint(new Vector3(AIS.InputX.mousePosition.x, AIS.InputX.mousePosition.y, screenPos.z));
        }
    }
}
