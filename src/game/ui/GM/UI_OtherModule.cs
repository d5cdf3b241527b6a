/*
 * Panel from the GM package holding buttons, text inputs and text fields, exposed as 22 fields
 * fetched by child index once the base class has built the layout. UI_GMMenuView embeds it as
 * m_otherModule, so this class's extension must be registered before that menu is built for the
 * menu's cast to succeed. Creation, construction and the constructor body each defer to a static
 * hotfix delegate when one is set.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.GM
{
    public class UI_OtherModule : GComponent
    {
        public GButton m_battleDebugBtn;
        public GButton m_fightTenSpeed;
        public GButton m_fightOneSpeed;
        public GButton m_skipBtn;
        public GButton m_addArenaCount;
        public GButton m_arenaBattleBtn;
        public GTextInput m_arenaInputText;
        public GButton m_journeyBtn;
        public GTextInput m_journeyText;
        public GButton m_goJounreyBtn;
        public GButton m_prayTenBtn;
        public GButton m_prayOneBtn;
        public GTextField m_heroPromote;
        public GButton m_addItemBtn;
        public GTextInput m_itemIdText;
        public GButton m_heroBtn;
        public GButton m_heroLvUpBtn;
        public GButton m_testBtn;
        public GTextField m_testContent;
        public GButton m_test2Btn;
        public GButton m_test3Btn;
        public GButton m_guildBtn;
        public const string URL = "ui://16du06y3pfe0j";
        private static XLua.__XLua_Gen_Delegate1280 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_OtherModule CreateInstance()
        {
            
if (__Hotfix0_CreateInstance != null)
{
    return __Hotfix0_CreateInstance.Invoke();
}
return FairyILRObject.Cast<UI_OtherModule>(UIPackage.CreateObject("GM", "OtherModule"));
        }

        public override void ConstructFromXML(XML xml)
        {
        // A set hook replaces the base call and all 22 lookups below, so none of these fields is
        // filled here.
        if (__Hotfix0_ConstructFromXML != null)
{
    __Hotfix0_ConstructFromXML.Invoke(this, xml);
    return;
}
base.ConstructFromXML(xml);

            // Indexes run from 1 to 39 with gaps at 0, 2–4, 7, 9–10, 12, 14, 16–17, 19, 22, 25–27,
            // 30 and 32. Children at those positions are not kept, and reordering children in the
            // package shifts every lookup after the change.
            m_battleDebugBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_fightTenSpeed = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_fightOneSpeed = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_skipBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_addArenaCount = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_arenaBattleBtn = FairyILRObject.Cast<GButton>(GetChildAt(13));
            m_arenaInputText = FairyILRObject.Cast<GTextInput>(GetChildAt(15));
            m_journeyBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_journeyText = FairyILRObject.Cast<GTextInput>(GetChildAt(20));
            m_goJounreyBtn = FairyILRObject.Cast<GButton>(GetChildAt(21));
            m_prayTenBtn = FairyILRObject.Cast<GButton>(GetChildAt(23));
            m_prayOneBtn = FairyILRObject.Cast<GButton>(GetChildAt(24));
            // m_heroPromote and m_testContent are GTextField children, typed as display text
            // fields rather than inputs.
            m_heroPromote = FairyILRObject.Cast<GTextField>(GetChildAt(28));
            m_addItemBtn = FairyILRObject.Cast<GButton>(GetChildAt(29));
            m_itemIdText = FairyILRObject.Cast<GTextInput>(GetChildAt(31));
            // Positions 33 to 39 are consecutive, so these seven fields depend on an unbroken run
            // of children in the package.
            m_heroBtn = FairyILRObject.Cast<GButton>(GetChildAt(33));
            m_heroLvUpBtn = FairyILRObject.Cast<GButton>(GetChildAt(34));
            m_testBtn = FairyILRObject.Cast<GButton>(GetChildAt(35));
            m_testContent = FairyILRObject.Cast<GTextField>(GetChildAt(36));
            m_test2Btn = FairyILRObject.Cast<GButton>(GetChildAt(37));
            m_test3Btn = FairyILRObject.Cast<GButton>(GetChildAt(38));
            m_guildBtn = FairyILRObject.Cast<GButton>(GetChildAt(39));
        }

        public UI_OtherModule()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor.Invoke(this);
            }
        }

        private void BaseConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
