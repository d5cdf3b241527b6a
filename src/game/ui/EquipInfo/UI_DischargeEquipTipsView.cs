/*
 * Typed view over a package component that has a content text field and cancel and confirm
 * buttons. FairyGUI calls ConstructFromXML once the children exist, and the override binds each
 * field by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;

namespace game.ui.EquipInfo
{
    public class UI_DischargeEquipTipsView : GComponent
    {
        public GTextField m_content;
        public GButton m_cancelBtn;
        public GButton m_confirmBtn;
        public const string URL = "ui://yng27lmyqqxr9";
        public static UI_DischargeEquipTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_DischargeEquipTipsView>(UIPackage.CreateObject("EquipInfo","DischargeEquipTipsView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 4 stay unbound. The indices follow the package's display-list order,
            // so reordering children in the package changes which object each field receives.
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_cancelBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
        }
    }
}
