/*
 * Typed row component holding an attribute name, a number text and two progress bars.
 * ConstructFromXML, which FairyGUI calls after the children are built, binds the fields by their
 * child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipInfo
{
    public class UI_EquipInfoAttrItem : GComponent
    {
        public GTextField m_attrName;
        public GProgressBar m_futureBar;
        public GProgressBar m_currentBar;
        public GTextField m_attrNum;
        public const string URL = "ui://yng27lmyqqxr4";
        public static UI_EquipInfoAttrItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipInfoAttrItem>(UIPackage.CreateObject("EquipInfo","EquipInfoAttrItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attrName = FairyILRObject.Cast<GTextField>(GetChildAt(0));
            // Children 1 and 2 are skipped. The future bar is child 3 and the current bar is child
            // 4, so swapping their order in the package swaps these two fields.
            m_futureBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(3));
            m_currentBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(4));
            m_attrNum = FairyILRObject.Cast<GTextField>(GetChildAt(5));
        }
    }
}
