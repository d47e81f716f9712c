// Stand-in for the studio's ad service, which can't be had here: it keeps and prints the ad state.
using UnityEngine;

namespace AIS.Ads
{
    public class AISAdmanager
    {
        public static readonly AISAdmanager Instance = new AISAdmanager();

        public bool AdsShown { get; private set; } = true;

        public bool AdIsRemoved { get; private set; }

        public void ShowAds(bool show)
        {
            AdsShown = show;
            Debug.Log("Ads: shown = " + show);
        }

        public void SetAdIsRemoved()
        {
            AdIsRemoved = true;
            Debug.Log("Ads: removed");
        }
    }
}
