/*
 * Wraps the Common2 PayBtn button and binds its state controller in ConstructFromXML.
 */
using FUI = FairyGUI;
using UnityEngine;

namespace game.ui.Common2 {
    public class UI_PayBtn : FUI.GButton {
        public FUI.Controller m_state;

        public const string URL = "ui://oudoiw1korl7y31";

        public static UI_PayBtn CreateInstance() {
            return FairyILRObject.Cast<UI_PayBtn>(FUI.UIPackage.CreateObject("Common2", "PayBtn"));
        }

        public override void ConstructFromXML(FUI.Utils.XML xml) {
            base.ConstructFromXML(xml);
            
            // The state controller is taken from index 1, and controller 0 gets no field here.
            this.m_state = FairyILRObject.Cast<FUI.Controller>(this.GetControllerAt(1));
        }
    }
}
