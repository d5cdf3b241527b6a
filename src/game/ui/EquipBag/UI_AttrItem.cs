/*
 * Typed view over the AttrItem component: ConstructFromXML binds its first two children, a loader
 * and a text field, after the base class has built them from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipBag
{
    public class UI_AttrItem : GComponent
    {
        public GLoader m_attrIcon;
        public GTextField m_attrNum;
        public const string URL = "ui://w2el3inoe7dta";

        public static UI_AttrItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_AttrItem>(UIPackage.CreateObject("EquipBag", "AttrItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // Must come first, because the children exist only after the base call has read the
            // XML.
            base.ConstructFromXML(xml);

            m_attrIcon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_attrNum = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }
    }
}
