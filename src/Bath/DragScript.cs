using UnityEngine;
using AIS;

/// <summary>
/// Drag manager of the bath: a press on one of dragableObjects picks it up, it follows the pointer
/// while held, and the release drops it. Listeners hear of the pick and the drop through the
/// static events; setting dragedObject to null from outside ends the drag without onDragEnded.
/// </summary>
public class DragScript : MonoBehaviour {

	public delegate void DragEvent(GameObject o);

	public static event DragEvent onDragStarted;
	public static event DragEvent onDragEnded;

	public static DragScript instance;

	// The objects that may be dragged, set in the scene.
	public GameObject[] dragableObjects;

	public GameObject dragedObject;

	// How far the dragged object moved in this frame, 0 when nothing is dragged.
	public float dragDelta;

	Ray ray;
	RaycastHit rayhit;
	Vector3 offset;

	protected virtual void Awake () {
		instance = this;
	}

	protected void Update () {
		if(InputX.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(InputX.mousePosition);
			if (Physics.Raycast(ray, out rayhit) && isDragable(rayhit.collider.gameObject))
			{
				GameObject o = rayhit.collider.gameObject;
				dragedObject = o;
				if(onDragStarted != null)
					onDragStarted(o);
				// The offset is taken after the listeners ran, so a listener that moves the object
				// on pick-up (the bath sets the shower's z) does not make it jump on the next frame.
				offset = o.transform.position - pointerToWorld(o.transform.position);
			}
		}

		dragDelta = 0;
		if(dragedObject != null)
		{
			// The depth is the object's own, read each frame, so it stays at its distance from the
			// camera.
			Vector3 newPos = pointerToWorld(dragedObject.transform.position) + offset;
			dragDelta = Vector3.Distance(dragedObject.transform.position, newPos);
			dragedObject.transform.position = newPos;
		}

		if(InputX.GetMouseButtonUp(0))
		{
			if(dragedObject != null)
			{
				if(onDragEnded != null)
					onDragEnded(dragedObject);
				dragedObject = null;
			}
		}
	}

	bool isDragable(GameObject o)
	{
		for(int i = 0; i < dragableObjects.Length; i++)
		{
			if(dragableObjects[i] == o)
				return true;
		}
		return false;
	}

	// The pointer's world point at the camera depth of pos.
	Vector3 pointerToWorld(Vector3 pos)
	{
		float depth = Camera.main.WorldToScreenPoint(pos).z;
		return Camera.main.ScreenToWorldPoint(new Vector3(InputX.mousePosition.x, InputX.mousePosition.y, depth));
	}
}
