using UnityEngine;

namespace AIS
{
    /// <summary>
    /// The one input gate over Input: while enabled is false, every button and key query answers
    /// false, so setting it anywhere blocks every script. The pointer position is never gated.
    /// </summary>
    public static class InputX
    {
        public static bool enabled = true;

        public static Vector3 mousePosition
        {
            get { return Input.mousePosition; }
        }

        public static bool GetMouseButtonDown(int button)
        {
            return enabled && Input.GetMouseButtonDown(button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return enabled && Input.GetMouseButtonUp(button);
        }

        public static bool GetKey(KeyCode key)
        {
            return enabled && Input.GetKey(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return enabled && Input.GetKeyUp(key);
        }
    }
}
