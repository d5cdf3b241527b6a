/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Panel with an equipment list, arrange, confirm, remake, cancel, lock and sell buttons, and a
    /// choice text, all bound by position.
    /// </summary>
    public class UI_EquipMakeTenView : GComponent
    {
        public Controller m_type;
        public Controller m_title;
        public GList m_equipList;
        public GButton m_arrangeBtn;
        public GButton m_confirmBtn;
        public UI_MakeConfirmBtn m_remakeBtn;
        public GButton m_cancelBtn;
        public GButton m_lockBtn;
        public GButton m_sellBtn;
        public GTextField m_choice;
        public const string URL = "ui://act1ygwkfkue2d";

        public static UI_EquipMakeTenView CreateInstance()
        {
            return (UI_EquipMakeTenView)UIPackage.CreateObject("EquipMake", "EquipMakeTenView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // m_type is controller 0 and m_title is controller 1, the reverse of
            // UI_EquipMakeOneView, where m_title is at 0. Each class follows its own component's
            // controller order.
            m_type = GetControllerAt(0);
            m_title = GetControllerAt(1);
            // Children 0 to 3 have no field; the eight bound children take consecutive indices 4
            // to 11.
            m_equipList = (GList)GetChildAt(4);
            m_arrangeBtn = (GButton)GetChildAt(5);
            m_confirmBtn = (GButton)GetChildAt(6);
            // The remake button is a UI_MakeConfirmBtn, which binds its own m_amount text at its
            // child 2 when it is constructed.
            m_remakeBtn = (UI_MakeConfirmBtn)GetChildAt(7);
            m_cancelBtn = (GButton)GetChildAt(8);
            m_lockBtn = (GButton)GetChildAt(9);
            m_sellBtn = (GButton)GetChildAt(10);
            m_choice = (GTextField)GetChildAt(11);
        }
    }
}
