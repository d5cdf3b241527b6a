/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Main make screen: an equipment list, a suit group button, six position buttons, a make type
    /// list, a consume list, two tab buttons and a back button, all bound by index.
    /// </summary>
    public class UI_EquipMakeView : GComponent
    {
        public Controller m_equipType;
        public GTextField m_makeTypeName;
        public GList m_equipList;
        public UI_SuitGroupBtn m_suitGroupBtn;
        public UI_PosBtn m_posBtn01;
        public UI_PosBtn m_posBtn02;
        public UI_PosBtn m_posBtn03;
        public UI_PosBtn m_posBtn04;
        public UI_PosBtn m_posBtn05;
        public UI_PosBtn m_posBtn06;
        public GList m_makeTypeList;
        public GList m_consumeList;
        public GButton m_tabBtn01;
        public GButton m_tabBtn02;
        public GButton m_backBtn;
        public const string URL = "ui://act1ygwkfkue0";

        public static UI_EquipMakeView CreateInstance()
        {
            return (UI_EquipMakeView)UIPackage.CreateObject("EquipMake", "EquipMakeView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only one controller is bound, m_equipType at index 0.
            m_equipType = GetControllerAt(0);
            // Children 0 to 5 have no field, so the first bound child is at 6; child 9 is skipped
            // as well.
            m_makeTypeName = (GTextField)GetChildAt(6);
            m_equipList = (GList)GetChildAt(7);
            m_suitGroupBtn = (UI_SuitGroupBtn)GetChildAt(8);
            // The six position buttons take consecutive indices 10 to 15, so m_posBtn01 is child
            // 10 and m_posBtn06 is child 15. Code that picks a button by its number must keep this
            // order.
            m_posBtn01 = (UI_PosBtn)GetChildAt(10);
            m_posBtn02 = (UI_PosBtn)GetChildAt(11);
            m_posBtn03 = (UI_PosBtn)GetChildAt(12);
            m_posBtn04 = (UI_PosBtn)GetChildAt(13);
            m_posBtn05 = (UI_PosBtn)GetChildAt(14);
            m_posBtn06 = (UI_PosBtn)GetChildAt(15);
            m_makeTypeList = (GList)GetChildAt(16);
            // Two children after m_makeTypeList at 16 are skipped, so m_consumeList is at 19,
            // followed by the tab and back buttons at 20, 21 and 22.
            m_consumeList = (GList)GetChildAt(19);
            m_tabBtn01 = (GButton)GetChildAt(20);
            m_tabBtn02 = (GButton)GetChildAt(21);
            m_backBtn = (GButton)GetChildAt(22);
        }
    }
}
