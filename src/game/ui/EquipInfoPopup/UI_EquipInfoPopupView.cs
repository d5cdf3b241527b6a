/*
 * Typed popup view: a frame, equipment and hero avatar buttons, an info text, replace and remove
 * buttons, an add component and three base-attribute slots. ConstructFromXML binds every field by
 * child index once FairyGUI has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipInfoPopup
{
    public class UI_EquipInfoPopupView : GComponent
    {
        public UI_PopupFrame m_window;
        public GButton m_equipAvatar;
        public GTextField m_info;
        public GButton m_replaceBtn;
        public GButton m_removeBtn;
        public GButton m_heroAvatar;
        public GComponent m_equipAddCom;
        public GComponent m_baseAttr0;
        public GComponent m_baseAttr1;
        public GComponent m_baseAttr2;
        public const string URL = "ui://avryip0wp1a70";
        public static UI_EquipInfoPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipInfoPopupView>(UIPackage.CreateObject("EquipInfoPopup","EquipInfoPopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is a UI_PopupFrame only if EquipInfoPopupBinder.BindAll registered that URL
            // before this view was created.
            m_window = FairyILRObject.Cast<UI_PopupFrame>(GetChildAt(0));
            m_equipAvatar = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_info = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_replaceBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            m_removeBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
            m_heroAvatar = FairyILRObject.Cast<GButton>(GetChildAt(5));
            // Child 6 is left unbound. The three base-attribute slots at 8 to 10 are bound as
            // plain GComponent, so their own parts must be looked up separately.
            m_equipAddCom = FairyILRObject.Cast<GComponent>(GetChildAt(7));
            m_baseAttr0 = FairyILRObject.Cast<GComponent>(GetChildAt(8));
            m_baseAttr1 = FairyILRObject.Cast<GComponent>(GetChildAt(9));
            m_baseAttr2 = FairyILRObject.Cast<GComponent>(GetChildAt(10));
        }
    }
}
