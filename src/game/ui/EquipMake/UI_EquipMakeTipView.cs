/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Dialog holding a consume item, an equipment make icon with name and attribute, and cancel
    /// and confirm buttons, with two controllers.
    /// </summary>
    public class UI_EquipMakeTipView : GComponent
    {
        public Controller m_num;
        public Controller m_attr;
        public UI_ConsumeItem m_consumeIcon;
        public UI_EquipMakeIcon m_equipMakeIcon;
        public GTextField m_equipName;
        public GLoader m_attrIcon;
        public GTextField m_attrValue;
        public GButton m_cancelBtn;
        public UI_MakeConfirmBtn m_makeConfirmBtn;
        public const string URL = "ui://act1ygwkfkue26";

        public static UI_EquipMakeTipView CreateInstance()
        {
            return (UI_EquipMakeTipView)UIPackage.CreateObject("EquipMake", "EquipMakeTipView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // These controllers belong only to this component; the m_attr in UI_EquipMakeItem is a
            // separate controller on a separate component.
            m_num = GetControllerAt(0);
            m_attr = GetControllerAt(1);
            // Indices 5, 6 and 11 have no field. The nested UI_ConsumeItem at 4 and
            // UI_EquipMakeIcon at 7 must be built as those classes for the casts to pass.
            m_consumeIcon = (UI_ConsumeItem)GetChildAt(4);
            m_equipMakeIcon = (UI_EquipMakeIcon)GetChildAt(7);
            m_equipName = (GTextField)GetChildAt(8);
            m_attrIcon = (GLoader)GetChildAt(9);
            m_attrValue = (GTextField)GetChildAt(10);
            m_cancelBtn = (GButton)GetChildAt(12);
            // The confirm button has the same UI_MakeConfirmBtn type as the remake button in
            // UI_EquipMakeTenView.
            m_makeConfirmBtn = (UI_MakeConfirmBtn)GetChildAt(13);
        }
    }
}
