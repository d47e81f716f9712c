// Stand-in for the studio's processing overlay (HUD), which can't be had here: it prints its message.
using UnityEngine;

namespace AIS
{
    public class AISHUD
    {
        public static readonly AISHUD Instance = new AISHUD();

        public void HideProcessingWithSuccess(string message)
        {
            Debug.Log("HUD: " + message);
        }
    }
}
