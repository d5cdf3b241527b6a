/*
 * Builds the GM menu from the GM package and exposes its controller and 55 children as fields.
 * These include two lists, send and search inputs with their groups, an embedded UI_OtherModule
 * panel, type buttons, and text inputs with GM buttons named for hero, equip, trial, ruins,
 * journey and skill values. ConstructFromXML fetches them purely by child position after the base
 * class has built the layout, so the indexes must match the package's child order. Each static
 * hotfix delegate, when set, replaces its method.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.GM
{
    public class UI_GMMenuView : GComponent
    {
        /// <summary>
        /// Controller 0 is the only controller this class fetches; any others stay reachable only
        /// through GetControllerAt.
        /// </summary>
        public Controller m_type;
        public GList m_propList;
        public GList m_heroList;
        public GButton m_sendBtn;
        public GTextInput m_inputText;
        public GButton m_getAllHero;
        public GGroup m_sendMsgGroup;
        public GButton m_searchBtn;
        public GTextInput m_searchText;
        public GGroup m_searchGroup;
        /// <summary>
        /// m_otherModule is cast to UI_OtherModule, so that class must be registered as the
        /// extension for its URL before this menu is built.
        /// </summary>
        public UI_OtherModule m_otherModule;
        public GButton m_autoHeroEquip;
        public GButton m_autoHero;
        public GButton m_autoAuthenticateEquip;
        public GButton m_closeGuideBtn;
        public GButton m_heroType2;
        public GButton m_itemType;
        public GButton m_heroType;
        public GButton m_otherType;
        public GButton m_otherType1;
        public GTextInput m_hero_zizhi;
        public GTextInput m_hero_jingshen;
        public GTextInput m_hero_zhuansheng;
        public GTextInput m_hero_juexing;
        public GButton m_heroGmBtn;
        public GTextInput m_hero_id;
        public GTextInput m_hero_liliang;
        public GTextInput m_hero_dengji;
        public GTextInput m_hero_tizhi;
        public GTextInput m_equip_id;
        public GTextInput m_equip_num;
        public GTextInput m_equip_starlv;
        public GTextInput m_equip_lv;
        public GTextInput m_equip_pinzhi;
        public GButton m_equipGmBtn;
        public GTextInput m_trialTierNum;
        public GTextInput m_trialcount;
        public GTextInput m_trialResidueCount;
        public GTextInput m_nextArtifactId;
        public GButton m_trialGmBtn;
        public GTextInput m_ruinsId;
        public GButton m_ruinsGmBtn;
        public GTextInput m_hero_xisui;
        public GTextInput m_highDifficulty;
        public GTextInput m_trialIntegral;
        public GTextInput m_trialItemText;
        public GTextInput m_journeyId;
        public GButton m_jourenyGmBtn;
        public GTextInput m_hero_Id;
        public GButton m_heroSkillBtn;
        public GTextInput m_skill_id;
        public GTextInput m_childSkillsText;
        public GButton m_CustomHeroBtn;
        public GButton m_CustomEquipBtn;
        public GButton m_CustomExpeditionBtn;
        public GButton m_chatBtn;
        public const string URL = "ui://16du06y3pfe0k";
        private static XLua.__XLua_Gen_Delegate1277 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_GMMenuView CreateInstance()
        {
            
// Without a hook, this builds the GM package's GMMenuView item; the cast expects this class to be
// registered for that item's URL.
if (__Hotfix0_CreateInstance != null)
{
    return __Hotfix0_CreateInstance.Invoke();
}
return FairyILRObject.Cast<UI_GMMenuView>(UIPackage.CreateObject("GM", "GMMenuView"));
        }

        public override void ConstructFromXML(XML xml)
        {
        // A set hook replaces the base call and all 56 lookups below, so this method then fills
        // none of these fields.
        if (__Hotfix0_ConstructFromXML != null)
{
    __Hotfix0_ConstructFromXML.Invoke(this, xml);
    return;
}
base.ConstructFromXML(xml);

            // The highest index used is 127, so the component must have at least 128 children.
            // Positions in between, such as 0, 4, 6–7, 11–12 and 19, are not kept.
            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_propList = FairyILRObject.Cast<GList>(GetChildAt(1));
            m_heroList = FairyILRObject.Cast<GList>(GetChildAt(2));
            m_sendBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            m_inputText = FairyILRObject.Cast<GTextInput>(GetChildAt(5));
            m_getAllHero = FairyILRObject.Cast<GButton>(GetChildAt(8));
            // The two GGroup children at 9 and 14 are fetched by index like any other child, not
            // through their member lists.
            m_sendMsgGroup = FairyILRObject.Cast<GGroup>(GetChildAt(9));
            m_searchBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
            m_searchText = FairyILRObject.Cast<GTextInput>(GetChildAt(13));
            m_searchGroup = FairyILRObject.Cast<GGroup>(GetChildAt(14));
            m_otherModule = FairyILRObject.Cast<UI_OtherModule>(GetChildAt(15));
            m_autoHeroEquip = FairyILRObject.Cast<GButton>(GetChildAt(16));
            m_autoHero = FairyILRObject.Cast<GButton>(GetChildAt(17));
            m_autoAuthenticateEquip = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_closeGuideBtn = FairyILRObject.Cast<GButton>(GetChildAt(20));
            m_heroType2 = FairyILRObject.Cast<GButton>(GetChildAt(21));
            m_itemType = FairyILRObject.Cast<GButton>(GetChildAt(22));
            m_heroType = FairyILRObject.Cast<GButton>(GetChildAt(23));
            m_otherType = FairyILRObject.Cast<GButton>(GetChildAt(24));
            m_otherType1 = FairyILRObject.Cast<GButton>(GetChildAt(25));
            // From here the inputs are spaced three apart (35, 38, 41, 44), the same spacing used
            // in the equip (58–70) and trial (74–83, 92–101) blocks. The positions between them
            // are not fetched.
            m_hero_zizhi = FairyILRObject.Cast<GTextInput>(GetChildAt(35));
            m_hero_jingshen = FairyILRObject.Cast<GTextInput>(GetChildAt(38));
            m_hero_zhuansheng = FairyILRObject.Cast<GTextInput>(GetChildAt(41));
            m_hero_juexing = FairyILRObject.Cast<GTextInput>(GetChildAt(44));
            // The hero button at 51 comes before the hero inputs at 52–55. Those inputs are
            // consecutive rather than three apart.
            m_heroGmBtn = FairyILRObject.Cast<GButton>(GetChildAt(51));
            m_hero_id = FairyILRObject.Cast<GTextInput>(GetChildAt(52));
            m_hero_liliang = FairyILRObject.Cast<GTextInput>(GetChildAt(53));
            m_hero_dengji = FairyILRObject.Cast<GTextInput>(GetChildAt(54));
            m_hero_tizhi = FairyILRObject.Cast<GTextInput>(GetChildAt(55));
            m_equip_id = FairyILRObject.Cast<GTextInput>(GetChildAt(58));
            m_equip_num = FairyILRObject.Cast<GTextInput>(GetChildAt(61));
            m_equip_starlv = FairyILRObject.Cast<GTextInput>(GetChildAt(64));
            m_equip_lv = FairyILRObject.Cast<GTextInput>(GetChildAt(67));
            m_equip_pinzhi = FairyILRObject.Cast<GTextInput>(GetChildAt(70));
            m_equipGmBtn = FairyILRObject.Cast<GButton>(GetChildAt(71));
            m_trialTierNum = FairyILRObject.Cast<GTextInput>(GetChildAt(74));
            m_trialcount = FairyILRObject.Cast<GTextInput>(GetChildAt(77));
            m_trialResidueCount = FairyILRObject.Cast<GTextInput>(GetChildAt(80));
            m_nextArtifactId = FairyILRObject.Cast<GTextInput>(GetChildAt(83));
            m_trialGmBtn = FairyILRObject.Cast<GButton>(GetChildAt(84));
            m_ruinsId = FairyILRObject.Cast<GTextInput>(GetChildAt(87));
            m_ruinsGmBtn = FairyILRObject.Cast<GButton>(GetChildAt(88));
            m_hero_xisui = FairyILRObject.Cast<GTextInput>(GetChildAt(92));
            m_highDifficulty = FairyILRObject.Cast<GTextInput>(GetChildAt(95));
            m_trialIntegral = FairyILRObject.Cast<GTextInput>(GetChildAt(98));
            m_trialItemText = FairyILRObject.Cast<GTextInput>(GetChildAt(101));
            m_journeyId = FairyILRObject.Cast<GTextInput>(GetChildAt(108));
            m_jourenyGmBtn = FairyILRObject.Cast<GButton>(GetChildAt(109));
            // m_hero_Id differs from m_hero_id (position 52) only by case. They are separate
            // fields bound to different children.
            m_hero_Id = FairyILRObject.Cast<GTextInput>(GetChildAt(115));
            m_heroSkillBtn = FairyILRObject.Cast<GButton>(GetChildAt(116));
            m_skill_id = FairyILRObject.Cast<GTextInput>(GetChildAt(119));
            m_childSkillsText = FairyILRObject.Cast<GTextInput>(GetChildAt(122));
            // The last four buttons sit at consecutive positions 124–127, so inserting a child
            // among them shifts all four.
            m_CustomHeroBtn = FairyILRObject.Cast<GButton>(GetChildAt(124));
            m_CustomEquipBtn = FairyILRObject.Cast<GButton>(GetChildAt(125));
            m_CustomExpeditionBtn = FairyILRObject.Cast<GButton>(GetChildAt(126));
            m_chatBtn = FairyILRObject.Cast<GButton>(GetChildAt(127));
        }

        /// <summary>
        /// The base constructor has already run; a set hotfix ctor adds to it and does not replace
        /// it.
        /// </summary>
        public UI_GMMenuView()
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
