/*
 * Binds a guild entry's two controllers and its children to typed fields once FairyGUI has built
 * the component from package XML. Instances come either from CreateInstance or from the factory
 * that GuildBinder registers. In both cases ConstructFromXML fills the fields, so they stay null
 * until it has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Guild
{
    public class UI_GuildItem : GComponent
    {
        public Controller m_c1;
        public Controller m_c2;
        public GLoader m_itemFrame;
        public GTextField m_guildName;
        public GTextField m_lvLimit;
        public GTextField m_member;
        public GTextField m_president;
        public GGroup m_guildNameGroup;
        public GTextField m_myPresident;
        public GButton m_add;
        public GGroup m_myGuildGroup;
        public GGroup m_showData;
        public GTextField m_myGuildTipsText;
        public const string URL = "ui://b7d3o6ifpa3n5";

        /// <summary>
        /// Returns a UI_GuildItem only if GuildBinder.BindAll registered the extension before this
        /// call; otherwise CreateObject builds a plain GComponent.
        /// </summary>
        public static UI_GuildItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_GuildItem>(UIPackage.CreateObject("Guild", "GuildItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call creates the controllers and children from the XML, so every lookup
            // below has to come after it.
            base.ConstructFromXML(xml);

            m_c1 = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_c2 = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            // Children are fetched by display-list index; indices 0 and 6 have no field, and
            // adding or reordering children in the editor shifts every index after the change.
            m_itemFrame = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_guildName = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_lvLimit = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_member = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_president = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_guildNameGroup = FairyILRObject.Cast<GGroup>(GetChildAt(7));
            m_myPresident = FairyILRObject.Cast<GTextField>(GetChildAt(8));
            m_add = FairyILRObject.Cast<GButton>(GetChildAt(9));
            m_myGuildGroup = FairyILRObject.Cast<GGroup>(GetChildAt(10));
            m_showData = FairyILRObject.Cast<GGroup>(GetChildAt(11));
            m_myGuildTipsText = FairyILRObject.Cast<GTextField>(GetChildAt(12));
        }
    }
}
