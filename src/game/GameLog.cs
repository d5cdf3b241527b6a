/*
 * Static helpers that pass a message to Unity's Debug.Log wrapped in rich-text tags. Each helper
 * uses a fixed color, and some also set size 14 and bold, so output from different helpers looks
 * different in the console. For the methods marked Conditional with DebugMode, the compiler
 * removes each call, including evaluation of its argument, unless DebugMode is defined where that
 * call is compiled. The other methods always log. The Debug alias selects Unity's Debug over
 * System.Diagnostics.Debug, which is imported for the Conditional attribute and would otherwise
 * make the name ambiguous.
 */
using System.Diagnostics;
using LitJson;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace game
{
    public class GameLog
    {
        public static void LiInfo(object message)
        {
            // The message goes through string.Format, so any object prints via its ToString, and a
            // null message prints as an empty string inside the tags.
            Debug.Log(string.Format("<size=14><b><color=#FFA500>{0}</color></b></size>", message));
        }

        public static void WenDebug(object message)
        {
            Debug.Log(string.Format("<color=#00FF00>{0}</color>", message));
        }

        /// <summary>
        /// This uses the same cyan as DADDebug, but it disappears from builds without DebugMode,
        /// while DADDebug always logs.
        /// </summary>
        [Conditional("DebugMode")]
        public static void WenDebug2(object message)
        {
            Debug.Log(string.Format("<color=#00FFFF>{0}</color>", message));
        }

        public static void DADDebug(object message)
        {
            Debug.Log(string.Format("<color=#00FFFF>{0}</color>", message));
        }

        public static void CaoInfo1(object message)
        {
            Debug.Log(string.Format("<size=14><b><color=#FF00FF>{0}</color></b></size>", message));
        }

        public static void DalrovioDebug(object message)
        {
            Debug.Log(string.Format("<color=#FFFF00>{0}</color>", message));
        }

        public static void EltaviaInfo1(object message)
        {
            Debug.Log(string.Format("<size=14><b><color=#1E90FF>{0}</color></b></size>", message));
        }

        public static void DorroRex(object message)
        {
            Debug.Log(string.Format("<color=#FF6347>{0}</color>", message));
        }

        public static void GarvaTro(object message)
        {
            Debug.Log(string.Format("<color=#ADFF2F>{0}</color>", message));
        }


        /// <summary>
        /// 创建UI界面的log
        /// DebugMode在 VS-UnityVS 目录的 UnityVS.xml
        ///       <plugins>
        ///        <addcompilationsymbols>DebugMode</addcompilationsymbols>
        /// </summary>
        /// <param name="message"></param>
        [Conditional("DebugMode")]
        public static void Soda(object message)
        {
            Debug.Log(string.Format("<size=14><b><color=#FFFFFF>{0}</color></b></size>", message));
        }

        /// <summary>
        /// Its formatting is the same as Soda's, so output from the two looks identical in the
        /// console.
        /// </summary>
        [Conditional("DebugMode")]
        public static void Fight(object message)
        {
            Debug.Log(string.Format("<size=14><b><color=#FFFFFF>{0}</color></b></size>", message));
        }
        [Conditional("DebugMode")]
        public static void CznLog(object message)
        {
            Debug.Log(string.Format("<size=14><b><color=#00FFFF>{0}</color></b></size>", message));
        }
    }
}
