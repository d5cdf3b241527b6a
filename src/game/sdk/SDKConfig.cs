/*
 * Flag calls six SDK.ins methods in turn, passing an empty string to the four that take an
 * argument.
 */
using UnityEngine;

namespace game.sdk {
    public class SDKConfig {
        public void Flag() {
            SDK.ins.Pay("");
            SDK.ins.ReportCreateRole("");
            SDK.ins.ReportEnterGame("");
            SDK.ins.ReportLevelUp("");
            SDK.ins.Login();
            SDK.ins.Logout();
        }
    }
}
