using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Settings kept on this device through PlayerPrefs, plus the web images downloaded this run.
    /// </summary>
    public class LocalDB
    {
        /// <summary>
        /// Web images by url, kept for the whole run.
        /// </summary>
        public static Dictionary<string, Texture> httpImg = new Dictionary<string, Texture>();

        private static LocalDB instance;

        public static LocalDB GetInstance()
        {
            if (instance == null)
            {
                instance = new LocalDB();
            }
            return instance;
        }

        /// <summary>
        /// 0 when the key was never set.
        /// </summary>
        public int GetInt(string key)
        {
            return PlayerPrefs.GetInt(key, 0);
        }

        public void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        /// <summary>
        /// "" when the key was never set.
        /// </summary>
        public string GetString(string key)
        {
            return PlayerPrefs.GetString(key, "");
        }

        public void SetString(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }
    }
}
