using UnityEngine;

/// <summary>
/// Puts the object at the pointer ray's origin, pinned at z = -6.
/// </summary>
public class drag : MonoBehaviour
{
    Ray ray;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Ray is refreshed each frame and read later in OnMouseDrag.
        ray = Camera.main.ScreenPointToRay(AIS.InputX.mousePosition);
    }


    private void OnMouseDrag()
    {
        transform.position = ray.origin;
        transform.position = new Vector3(transform.position.x, transform.position.y, -6);
    }
}
