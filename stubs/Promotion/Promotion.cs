// Stand-in for the studio's promotion service (singletons made in scene 0 and the exit popup), which
// can't be had here.
using UnityEngine;

namespace AIS.Promotion
{
    public class AISPromotion : MonoBehaviour
    {
        public static AISPromotion Instance;

        void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
                DontDestroyOnLoad(gameObject);
            }
        }
    }
}

namespace PRIDALIN.Promotion
{
    public class PRIDALINPromotion : MonoBehaviour
    {
        public static PRIDALINPromotion Instance;

        void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
                DontDestroyOnLoad(gameObject);
            }
        }
    }

    public static class PRIDALINExitPopupInteraction
    {
        public static int HomeViewStartedCount;

        public static void HomeViewStarted()
        {
            HomeViewStartedCount++;
            Debug.Log("Exit popup: the home view is up");
        }
    }
}
