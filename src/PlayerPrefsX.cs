using UnityEngine;

namespace AIS
{
    /// <summary>
    /// Saved integers, kept through PlayerPrefs.
    /// </summary>
    public static class PlayerPrefsX
    {
        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        /// <summary>
        /// Reads the saved value into value; 0 when the key was never saved.
        /// </summary>
        public static void GetInt(string key, out int value)
        {
            value = PlayerPrefs.GetInt(key, 0);
        }
    }
}
