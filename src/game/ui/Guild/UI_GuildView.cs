/*
 * Binds the guild screen's three controllers and its children to typed fields once FairyGUI has
 * built it from package XML. The children include two lists, a search input with its button, three
 * numbered buttons, a quit button and an embedded guild entry. CreateInstance builds the view from
 * the Guild package, and the fields are only filled inside ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Guild
{
    public class UI_GuildView : GComponent
    {
        public Controller m_type;
        public Controller m_listStatus;
        public Controller m_memberStatus;
        public GTextField m_shopName;
        public GTextField m_guildListTipsText;
        public GList m_guildList;
        public GGroup m_showGroup;
        public UI_GuildItem m_myGuild;
        public GButton m_searchBtn;
        public GTextInput m_searchText;
        public GGroup m_search;
        public GButton m_oneBtn;
        public GButton m_twoBtn;
        public GButton m_threeBtn;
        public GList m_guildMemberList;
        public GButton m_quitBtn;
        public GTextField m_guildMemberTipsText;
        public GGroup m_memberGroup;
        public const string URL = "ui://b7d3o6ifpa3n0";

        public static UI_GuildView CreateInstance()
        {
            return FairyILRObject.Cast<UI_GuildView>(UIPackage.CreateObject("Guild", "GuildView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are read in declaration order, at indices 0, 1 and 2, so swapping them
            // in the editor swaps what these fields refer to.
            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_listStatus = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            m_memberStatus = FairyILRObject.Cast<Controller>(GetControllerAt(2));
            // Children 0, 2, 3, 6 to 10 and 14 have no field, so an editor reorder shifts every
            // index below it.
            m_shopName = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_guildListTipsText = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_guildList = FairyILRObject.Cast<GList>(GetChildAt(5));
            m_showGroup = FairyILRObject.Cast<GGroup>(GetChildAt(11));
            // This child is a UI_GuildItem only if its extension was registered before the view
            // was built; its own ConstructFromXML already ran during the base call, so its fields
            // are usable here.
            m_myGuild = FairyILRObject.Cast<UI_GuildItem>(GetChildAt(12));
            m_searchBtn = FairyILRObject.Cast<GButton>(GetChildAt(13));
            m_searchText = FairyILRObject.Cast<GTextInput>(GetChildAt(15));
            m_search = FairyILRObject.Cast<GGroup>(GetChildAt(16));
            m_oneBtn = FairyILRObject.Cast<GButton>(GetChildAt(17));
            m_twoBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_threeBtn = FairyILRObject.Cast<GButton>(GetChildAt(19));
            m_guildMemberList = FairyILRObject.Cast<GList>(GetChildAt(20));
            m_quitBtn = FairyILRObject.Cast<GButton>(GetChildAt(21));
            m_guildMemberTipsText = FairyILRObject.Cast<GTextField>(GetChildAt(22));
            m_memberGroup = FairyILRObject.Cast<GGroup>(GetChildAt(23));
        }
    }
}
