using UnityEngine;

/// <summary>
/// Trigger on the baby's mouth: a spoon carrying soup that enters is eaten from, so the soup on it
/// is hidden and the next tap scoops again.
/// </summary>
public class MouthTrigger : MonoBehaviour
{
    public static bool isSpoonEnter;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Spoone" && DragHandlerKitchen.isDrag)
        {
            isSpoonEnter = true;
            DragHandlerKitchen.instance.soupPart.SetActive(false);
            DragHandlerKitchen.isDrag = false;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "Spoone")
        {
            isSpoonEnter = false;
        }
    }
}
