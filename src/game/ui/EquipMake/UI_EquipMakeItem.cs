/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Equipment entry with a name, a nested make icon, an attribute, a consume cost and two make
    /// buttons, plus two controllers.
    /// </summary>
    public class UI_EquipMakeItem : GComponent
    {
        public Controller m_lack;
        public Controller m_attr;
        public GTextField m_equipName;
        public UI_EquipMakeIcon m_equipMakeIcon;
        public GLoader m_attrIcon;
        public GTextField m_attrValue;
        public GLoader m_consumeQuality;
        public GLoader m_consumeIcon;
        public GTextField m_consumeAmount;
        public UI_MakeBtn m_oneBtn;
        public UI_MakeBtn m_tenBtn;
        public const string URL = "ui://act1ygwkfkue1i";

        public static UI_EquipMakeItem CreateInstance()
        {
            return (UI_EquipMakeItem)UIPackage.CreateObject("EquipMake", "EquipMakeItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are read by position, m_lack at 0 and m_attr at 1, so their order in the
            // component must not change.
            m_lack = GetControllerAt(0);
            m_attr = GetControllerAt(1);
            m_equipName = (GTextField)GetChildAt(0);
            // This cast passes only when the nested icon was itself built as UI_EquipMakeIcon
            // through a registered extension.
            m_equipMakeIcon = (UI_EquipMakeIcon)GetChildAt(1);
            m_attrIcon = (GLoader)GetChildAt(2);
            m_attrValue = (GTextField)GetChildAt(3);
            // Indices jump from 3 to 9 and then skip 11, because those children exist in the
            // layout without a field; adding or removing any child shifts every later index and
            // breaks these casts.
            m_consumeQuality = (GLoader)GetChildAt(9);
            m_consumeIcon = (GLoader)GetChildAt(10);
            m_consumeAmount = (GTextField)GetChildAt(12);
            // Both buttons share the UI_MakeBtn type, so only their positions, 13 and 14, tell
            // m_oneBtn from m_tenBtn.
            m_oneBtn = (UI_MakeBtn)GetChildAt(13);
            m_tenBtn = (UI_MakeBtn)GetChildAt(14);
        }
    }
}
