using UnityEngine;

public class UIManagerMainScene : MonoBehaviour
{
    /// <summary>
    /// Which screen opened the shop: 0 the main screen, 1 the level screen. ShopManager reads it.
    /// </summary>
    public static int ScreenId;
}
