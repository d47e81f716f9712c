// Stand-in for the engine's UnityEngine.EventSystems. Only NewBehaviourScript names the namespace
// (`using UnityEngine.EventSystems;`) and calls nothing from it, so one empty type keeps the namespace in being.
namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
    }
}
