/*
 * Binds AttrValue2 from the Common package. It has the same controller and three text fields as
 * UI_AttrValue, at the same indexes, but no movie clip.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_AttrValue2 : GComponent
    {
        public Controller m_isShowNext;
        public GTextField m_attrName;
        public GTextField m_attrNum;
        public GTextField m_nextAttrNum;
        public const string URL = "ui://2euksgyit3frxzy";

        public static UI_AttrValue2 CreateInstance() => 
            (UI_AttrValue2) UIPackage.CreateObject("Common", "AttrValue2");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_isShowNext = base.GetControllerAt(0);
            this.m_attrName = (GTextField) base.GetChildAt(0);
            this.m_attrNum = (GTextField) base.GetChildAt(1);
            // Index 2 is skipped here as in UI_AttrValue, so the next-value text is child 3.
            this.m_nextAttrNum = (GTextField) base.GetChildAt(3);
        }
    }
}
