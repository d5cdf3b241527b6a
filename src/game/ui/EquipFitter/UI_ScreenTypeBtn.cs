/*
 * Extends GButton for the ScreenTypeBtn component, binding one controller and three children by
 * index after the base button has built itself from XML. Fields are null until ConstructFromXML
 * runs.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipFitter
{
    public class UI_ScreenTypeBtn : GButton
    {
        public Controller m_isPick;
        public GTextField m_titlePick;
        public GList m_iconList;
        public GTextField m_ellipsis;
        public const string URL = "ui://aepic9vjlaelh31";

        public static UI_ScreenTypeBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_ScreenTypeBtn>(UIPackage.CreateObject("EquipFitter", "ScreenTypeBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is not bound; m_isPick is the second controller. Children 0 to 6 are
            // likewise skipped, so any reordering in the package changes these bindings.
            m_isPick = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            m_titlePick = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_iconList = FairyILRObject.Cast<GList>(GetChildAt(8));
            m_ellipsis = FairyILRObject.Cast<GTextField>(GetChildAt(9));
        }
    }
}
