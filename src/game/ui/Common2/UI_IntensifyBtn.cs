/*
 * Wraps the Common2 IntensifyBtn button and exposes its number text field, which ConstructFromXML
 * binds after the base setup.
 */
using FUI = FairyGUI;
using UnityEngine;

namespace game.ui.Common2 {
    public class UI_IntensifyBtn : FUI.GButton {
        public FUI.GTextField m_num;

        public const string URL = "ui://oudoiw1knyjib";

        public static UI_IntensifyBtn CreateInstance() {
            return FairyILRObject.Cast<UI_IntensifyBtn>(FUI.UIPackage.CreateObject("Common2", "IntensifyBtn"));
        }

        public override void ConstructFromXML(FUI.Utils.XML xml) {
            base.ConstructFromXML(xml);
            
            // Child 0 gets no field, and the text is found by its index alone.
            this.m_num = FairyILRObject.Cast<FUI.GTextField>(this.GetChildAt(1));
        }
    }
}
