/*
 * Typed container that exposes a tab controller and a title text. ConstructFromXML binds both
 * after FairyGUI has built the component.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipInfoPopup
{
    public class UI_PropertyContainer : GComponent
    {
        public Controller m_tab;
        public GTextField m_title;
        public const string URL = "ui://avryip0wp1a73";
        public static UI_PropertyContainer CreateInstance()
        {
            return FairyILRObject.Cast<UI_PropertyContainer>(UIPackage.CreateObject("EquipInfoPopup","PropertyContainer"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are indexed apart from children, so controller 0 and child 2 do not
            // conflict. Child 2 depends on the package order.
            m_tab = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }
    }
}
