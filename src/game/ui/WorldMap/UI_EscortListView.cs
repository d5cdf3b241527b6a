/*
 * Binds the parts of the EscortListView component from the WorldMap package to typed fields.
 * CreateInstance builds the object through UIPackage, and ConstructFromXML then takes one
 * controller and nine children by their index in the layout. Two tab buttons and two GList fields
 * sit side by side here, and m_selectedIndex is the component's first controller.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldMap
{
    public class UI_EscortListView : GComponent
    {
        public Controller m_selectedIndex;
        public GButton m_closeBtn;
        public GButton m_playerTabBtn;
        public GButton m_myEnemyTabBtn;
        public GButton m_updataBtn;
        public GRichTextField m_updataCurrencyText;
        public GRichTextField m_plunderNumText;
        public GRichTextField m_nextPlunderTimeText;
        public GList m_playerList;
        public GList m_enemyList;
        public const string URL = "ui://eti03howhljvb";

        public static UI_EscortListView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EscortListView>(UIPackage.CreateObject("WorldMap", "EscortListView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // Children exist only after the base has parsed the XML, so the lookups below depend
            // on this call coming first.
            base.ConstructFromXML(xml);

            m_selectedIndex = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            // Child indices 2 to 5, 8, 9 and 15 are skipped because they have no field. Every
            // index must match the layout's child order, or a cast gets an object of the wrong
            // kind.
            m_playerTabBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_myEnemyTabBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
            m_updataBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
            m_updataCurrencyText = FairyILRObject.Cast<GRichTextField>(GetChildAt(11));
            m_plunderNumText = FairyILRObject.Cast<GRichTextField>(GetChildAt(12));
            m_nextPlunderTimeText = FairyILRObject.Cast<GRichTextField>(GetChildAt(13));
            m_playerList = FairyILRObject.Cast<GList>(GetChildAt(14));
            m_enemyList = FairyILRObject.Cast<GList>(GetChildAt(16));
        }
    }
}
