/*
 * Wraps the Common2 HeroItem component as a typed object with its rank controller, image loaders,
 * star list and text fields. CreateInstance builds it from the package, and ConstructFromXML then
 * binds each field.
 */
using FUI = FairyGUI;
using UnityEngine;

namespace game.ui.Common2 {
    public class UI_HeroItem : FUI.GComponent {
        public FUI.Controller m_isRankFirst;
        public FUI.GLoader m_icon;
        public FUI.GLoader m_frame;
        public FUI.GLoader m_jobIcon;
        public FUI.GList m_starList;
        public FUI.GLoader m_lvBg;
        public FUI.GTextField m_lv;
        public FUI.GTextField m_heroName;
        public FUI.GTextField m_numText;

        public const string URL = "ui://oudoiw1kha6hy3k";

        public static UI_HeroItem CreateInstance() {
            return FairyILRObject.Cast<UI_HeroItem>(FUI.UIPackage.CreateObject("Common2", "HeroItem"));
        }

        public override void ConstructFromXML(FUI.Utils.XML xml) {
            base.ConstructFromXML(xml);
            
            // Each field is bound by its index in the controller or child list, so moving or
            // inserting children in the package component shifts these lookups.
            this.m_isRankFirst = FairyILRObject.Cast<FUI.Controller>(this.GetControllerAt(0));
            this.m_icon = FairyILRObject.Cast<FUI.GLoader>(this.GetChildAt(0));
            this.m_frame = FairyILRObject.Cast<FUI.GLoader>(this.GetChildAt(1));
            this.m_jobIcon = FairyILRObject.Cast<FUI.GLoader>(this.GetChildAt(2));
            this.m_starList = FairyILRObject.Cast<FUI.GList>(this.GetChildAt(3));
            this.m_lvBg = FairyILRObject.Cast<FUI.GLoader>(this.GetChildAt(4));
            this.m_lv = FairyILRObject.Cast<FUI.GTextField>(this.GetChildAt(5));
            this.m_heroName = FairyILRObject.Cast<FUI.GTextField>(this.GetChildAt(6));
            // Children at positions 7 to 9 get no field, and the number text is read at position
            // 10.
            this.m_numText = FairyILRObject.Cast<FUI.GTextField>(this.GetChildAt(10));
        }
    }
}
