using AIS;
using UnityEngine;

namespace PRIDALIN.Scroll
{
    /// <summary>
    /// While enabled, a press on this object or one of its children starts a drag that moves this
    /// object along world y with the pointer (measured at the object's depth); the release ends it.
    /// </summary>
    public class Scroll : MonoBehaviour
    {
        bool dragging;
        float lastY;

        void Update()
        {
            if (InputX.GetMouseButtonDown(0))
            {
                RaycastHit hit;
                if (Physics.Raycast(Camera.main.ScreenPointToRay(InputX.mousePosition), out hit) && IsPartOfThis(hit.transform))
                {
                    dragging = true;
                    lastY = PointerY();
                }
            }
            if (InputX.GetMouseButtonUp(0))
                dragging = false;
            if (dragging)
            {
                float y = PointerY();
                Vector3 pos = transform.position;
                pos.y += y - lastY;
                transform.position = pos;
                lastY = y;
            }
        }

        void OnDisable()
        {
            dragging = false;
        }

        bool IsPartOfThis(Transform t)
        {
            while (t != null && t != transform)
                t = t.parent;
            return t != null;
        }

        float PointerY()
        {
            Vector3 screen = InputX.mousePosition;
            screen.z = Camera.main.WorldToScreenPoint(transform.position).z;
            return Camera.main.ScreenToWorldPoint(screen).y;
        }
    }
}
