/*
 * Wraps the Common2 OccupyTitle component, exposing its first controller as the rank controller
 * and its first child as the rank-name icon loader, both bound in ConstructFromXML.
 */
using FUI = FairyGUI;
using UnityEngine;

namespace game.ui.Common2 {
    public class UI_OccupyTitle : FUI.GComponent {
        public FUI.Controller m_c_rank;
        public FUI.GLoader m_RankNameIcon;

        public const string URL = "ui://oudoiw1kbs8ey3u";

        public static UI_OccupyTitle CreateInstance() {
            return FairyILRObject.Cast<UI_OccupyTitle>(FUI.UIPackage.CreateObject("Common2", "OccupyTitle"));
        }

        public override void ConstructFromXML(FUI.Utils.XML xml) {
            base.ConstructFromXML(xml);
            
            // Both lookups use index 0, so they depend on the component's order of controllers and
            // children.
            this.m_c_rank = FairyILRObject.Cast<FUI.Controller>(this.GetControllerAt(0));
            this.m_RankNameIcon = FairyILRObject.Cast<FUI.GLoader>(this.GetChildAt(0));
        }
    }
}
