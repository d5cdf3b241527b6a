/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipMake
{
    /// <summary>
    /// Panel with lock and sell buttons and detail fields for an equipment icon, name, description,
    /// main attribute, attribute list and suit. Fields are bound by child index in
    /// ConstructFromXML.
    /// </summary>
    public class UI_EquipMakeOneView : GComponent
    {
        public Controller m_title;
        public GButton m_lockBtn;
        public GButton m_sellBtn;
        public UI_EquipIcon m_detailEquipIcon;
        public GTextField m_detailEquipName;
        public GTextField m_detailEquipDesc;
        public GTextField m_detailMainAttrName;
        public GTextField m_detailMainAttrValue;
        public GList m_detailAttrList;
        public GLoader m_detailSuitIcon;
        public GTextField m_detailSuitName;
        public GTextField m_detailSuitDesc;
        public const string URL = "ui://act1ygwkfkue2s";

        public static UI_EquipMakeOneView CreateInstance()
        {
            return (UI_EquipMakeOneView)UIPackage.CreateObject("EquipMake", "EquipMakeOneView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only controller 0 is bound; children 0 to 3, 6, 8, 11 and 12 have no field but still
            // count toward the positions used below.
            m_title = GetControllerAt(0);
            m_lockBtn = (GButton)GetChildAt(4);
            m_sellBtn = (GButton)GetChildAt(5);
            // Requires child 7 to have been built as UI_EquipIcon; otherwise the cast throws.
            m_detailEquipIcon = (UI_EquipIcon)GetChildAt(7);
            m_detailEquipName = (GTextField)GetChildAt(9);
            m_detailEquipDesc = (GTextField)GetChildAt(10);
            m_detailMainAttrName = (GTextField)GetChildAt(13);
            m_detailMainAttrValue = (GTextField)GetChildAt(14);
            // Only the list reference is stored here; no rows are added.
            m_detailAttrList = (GList)GetChildAt(15);
            // The three suit fields sit at consecutive indices 16 to 18, so a child inserted among
            // them shifts the rest.
            m_detailSuitIcon = (GLoader)GetChildAt(16);
            m_detailSuitName = (GTextField)GetChildAt(17);
            m_detailSuitDesc = (GTextField)GetChildAt(18);
        }
    }
}
