/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Button holding a suit icon list, a suit group list and a detail group.
    /// </summary>
    public class UI_SuitGroupBtn : GButton
    {
        public GList m_suitIconList;
        public GList m_suitGroupList;
        public GGroup m_detail;
        public const string URL = "ui://act1ygwkfkue1c";

        public static UI_SuitGroupBtn CreateInstance()
        {
            return (UI_SuitGroupBtn)UIPackage.CreateObject("EquipMake", "SuitGroupBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_suitIconList = (GList)GetChildAt(0);
            // Children 1 to 5 have no field, so m_suitGroupList is at 6 and the group at 7.
            m_suitGroupList = (GList)GetChildAt(6);
            // A GGroup's members stay direct children of this component and are counted in these
            // same indices.
            m_detail = (GGroup)GetChildAt(7);
        }
    }
}
