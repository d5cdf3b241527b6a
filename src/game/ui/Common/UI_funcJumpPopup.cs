/*
 * Wraps the funcJumpPopup component and binds its list to m_list once the base class has built it
 * from the Common package.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_funcJumpPopup : GComponent
    {
        public GList m_list;
        public const string URL = "ui://2euksgyidjnf53";

        public static UI_funcJumpPopup CreateInstance()
        {
            return FairyILRObject.Cast<UI_funcJumpPopup>(UIPackage.CreateObject("Common", "funcJumpPopup"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 2 stay unbound, so the list has to stay at index 3.
            m_list = FairyILRObject.Cast<GList>(GetChildAt(3));
        }
    }
}
