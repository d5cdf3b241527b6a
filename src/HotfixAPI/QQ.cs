/*
 * Calls into an Android Java class through Unity's AndroidJavaClass. The class handle is created
 * on first use and kept in a static field. JoinGroup then passes the key to a static Java method
 * and logs any failure instead of throwing.
 */
using UnityEngine;
using System;

namespace HotfixAPI {
    public class QQ {

        private static AndroidJavaClass JavaClass;

        private static void InitIfCan() {
            if (JavaClass != null)
                return;
            try {
                JavaClass = new AndroidJavaClass("com.tool.QQ");
            }
            catch (Exception e) {
                Debug.LogError(e);
            }
        }

        public static void JoinGroup(string key) {
            InitIfCan();
            if (JavaClass == null) {
                Debug.LogError("JavaClass为空, 初始化是否失败了？");
                return;
            }
            try {
                JavaClass.CallStatic("JoinGroup", new object[] { key });
            }
            catch (Exception e) {
                Debug.LogError("打开失败, 错误信息: " + e);
            }
        }
    }
}
