/*
 * uncapitalize lowercases only the first character, using the current culture, so Name becomes
 * name; null or empty input comes back unchanged.
 */
using UnityEngine;

namespace com.fentavan.utils
{
    public class StringUtils
    {

        /// <summary>
        /// 首字母小写
        /// </summary>
        public static string uncapitalize(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            return str.Substring(0, 1).ToLower() + str.Substring(1);
        }

    }
}
