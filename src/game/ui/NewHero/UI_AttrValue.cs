/*
 * Binds the NewHero package's AttrValue component to one controller and three text fields. The
 * fields are looked up by index once the base class has built the display list.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.NewHero
{
    public class UI_AttrValue : GComponent
    {
        public Controller m_isShowNext;
        public GTextField m_attrName;
        public GTextField m_attrNum;
        public GTextField m_nextAttrNum;
        public const string URL = "ui://igdvez7kx7aqa";

        public static UI_AttrValue CreateInstance()
        {
            return FairyILRObject.Cast<UI_AttrValue>(FairyGUI.UIPackage.CreateObject("NewHero", "AttrValue"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isShowNext = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            m_attrName = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(0));
            m_attrNum = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(1));
            // Child index 2 is skipped, so the fourth child, not the third, becomes m_nextAttrNum.
            m_nextAttrNum = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(3));
        }
    }
}
