/*
 * Typed list entry for an enhancement item. It exposes a type controller, an inner item, grade and
 * main-attribute texts, an attribute list, an icon, a name and an experience number.
 * ConstructFromXML binds each field by index after FairyGUI has built the children, so the indices
 * must follow the package's child order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipIntensify
{
    public class UI_IntensifyItem : GComponent
    {
        public Controller m_type;
        public GComponent m_item;
        public GTextField m_gradeText;
        public GTextField m_mainAttrNum;
        public GList m_attrList;
        public GLoader m_mainAttrIcon;
        public GTextField m_itemName;
        public GTextField m_expNum;
        public const string URL = "ui://ytczd1n0qqxrc";
        public static UI_IntensifyItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_IntensifyItem>(UIPackage.CreateObject("EquipIntensify","IntensifyItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Controller 0 and child 0 come from different lists, so both use index 0 without
            // conflict.
            m_item = FairyILRObject.Cast<GComponent>(GetChildAt(0));
            m_gradeText = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_mainAttrNum = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            // Children 1 and 4 are skipped, so the attribute list is child 5 and the icon is child
            // 6.
            m_attrList = FairyILRObject.Cast<GList>(GetChildAt(5));
            m_mainAttrIcon = FairyILRObject.Cast<GLoader>(GetChildAt(6));
            m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            // Child 8 is unbound, so the experience number is child 9, the last field bound.
            m_expNum = FairyILRObject.Cast<GTextField>(GetChildAt(9));
        }
    }
}
