/*
 * Returns to scene 0 when no PRIDALINPromotion instance exists. Otherwise the first GameManager
 * keeps DontDestroyGameObject across scene loads and any later one destroys its own copy. Start
 * reports the home view to PRIDALINExitPopupInteraction.
 */
using PRIDALIN.Promotion;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public GameObject DontDestroyGameObject;

    private void Awake()
    {
        if (PRIDALINPromotion.Instance == null)
        {
            Application.LoadLevel(0);
            return;
        }

        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(DontDestroyGameObject);
        }
        else if (Instance != this)
        {
            Destroy(DontDestroyGameObject);
            return;
        }
    }

    void Start()
    {
        PRIDALINExitPopupInteraction.HomeViewStarted();
    }
}
