/*
 * Typed wrapper for the hero detail panel of the Hero package. It holds three controllers, a
 * battle attribute block, seven equipment slots with quick equip and unequip buttons, hero stat
 * and cost fields, base and extra attribute rows, skill, awakening and reincarnation groups, and
 * four tab buttons. ConstructFromXML fills every field once by a fixed child or controller index,
 * so the fields stay null until FairyGUI has built the component. Any change to the child order in
 * the package must be mirrored here.
 */
namespace game.ui.Hero
{
    public class UI_HeroContent : FairyGUI.GComponent
    {
        /// <summary>
        /// These three fields are controllers 0 to 2 of this component; their page meanings are
        /// defined in the package.
        /// </summary>
        public FairyGUI.Controller m_tab;
        public FairyGUI.Controller m_haveNewSkill;
        public FairyGUI.Controller m_isMax;
        public UI_BattleAttr m_battleAttr;
        public FairyGUI.GGroup m_battleAttrGroup;
        public UI_EquipSlotItem m_equipSlots2;
        public UI_EquipSlotItem m_equipSlots3;
        public UI_EquipSlotItem m_equipSlots4;
        public UI_EquipSlotItem m_equipSlots1;
        public UI_EquipSlotItem m_equipSlots6;
        public UI_EquipSlotItem m_equipSlots5;
        public UI_EquipSlotItem m_equipSlots7;
        public FairyGUI.GButton m_quickEquipBtn;
        public FairyGUI.GButton m_quickUnEquipBtn;
        public FairyGUI.GGroup m_wear;
        public FairyGUI.GGroup m_equip;
        public FairyGUI.GTextField m_jobName;
        public FairyGUI.GTextField m_aptitude;
        public FairyGUI.GTextField m_level;
        public FairyGUI.GTextField m_awakenNum;
        public FairyGUI.GTextField m_reincarnationNum;
        public FairyGUI.GButton m_heroConfirmBtn;
        public FairyGUI.GTextField m_costMaterialNum;
        public FairyGUI.GLoader m_costMaterialIron;
        public FairyGUI.GImage m_upArrowLevel;
        public FairyGUI.GTextField m_upLevel;
        public FairyGUI.GTextField m_fixAttr0;
        public FairyGUI.GTextField m_fixAttr1;
        public FairyGUI.GTextField m_fixAttr2;
        public UI_AttrItem m_baseAttr0;
        public UI_AttrItem m_baseAttr1;
        public UI_AttrItem m_baseAttr2;
        public UI_AttrItem m_baseAttr3;
        public UI_AttrItem m_baseAttr4;
        /// <summary>
        /// The extra attribute fields are declared in child order, not by suffix, so a suffix is
        /// not a row position.
        /// </summary>
        public UI_AttrItem m_extraAttr1;
        public UI_AttrItem m_extraAttr3;
        public UI_AttrItem m_extraAttr0;
        public UI_AttrItem m_extraAttr2;
        public UI_AttrItem m_extraAttr4;
        public FairyGUI.GGroup m_extraAttr;
        public FairyGUI.GList m_startList;
        public FairyGUI.GTextField m_upReincarnationNum;
        public FairyGUI.GGroup m_reincarnation;
        public FairyGUI.GTextField m_upAwakenLevel;
        public FairyGUI.GLoader m_costHeroIron;
        public FairyGUI.GTextField m_costHeroNum;
        public FairyGUI.GGroup m_costHeroTip;
        public FairyGUI.GTextField m_currentSkillDesc;
        public FairyGUI.GGroup m_skill;
        public FairyGUI.GGroup m_awaken;
        public FairyGUI.GButton m_baseAttrHelpBtn;
        public FairyGUI.GTextField m_selfFightPower;
        public FairyGUI.GGroup m_hero;
        public FairyGUI.GButton m_tab0;
        public FairyGUI.GButton m_tab1;
        public FairyGUI.GButton m_tab2;
        public FairyGUI.GButton m_tab3;
        public const string URL = "ui://rqy0qbcgqi5g21";

        public static UI_HeroContent CreateInstance()
        {
            return (UI_HeroContent)FairyGUI.UIPackage.CreateObject("Hero", "HeroContent");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // This call must come first, because it creates the children and controllers that the
            // lookups below index into.
            base.ConstructFromXML(xml);

            m_tab = GetControllerAt(0);
            m_haveNewSkill = GetControllerAt(1);
            m_isMax = GetControllerAt(2);
            // Child 0 is cast to UI_BattleAttr, so that item has to be registered as that type
            // with UIObjectFactory before this panel is created.
            m_battleAttr = (UI_BattleAttr)GetChildAt(0);
            m_battleAttrGroup = (FairyGUI.GGroup)GetChildAt(1);
            // Children 2 to 4 are not bound. The seven slots take children 5 to 11 in the order 2,
            // 3, 4, 1, 6, 5, 7, so m_equipSlots1 is child 8, not child 5.
            m_equipSlots2 = (UI_EquipSlotItem)GetChildAt(5);
            m_equipSlots3 = (UI_EquipSlotItem)GetChildAt(6);
            m_equipSlots4 = (UI_EquipSlotItem)GetChildAt(7);
            m_equipSlots1 = (UI_EquipSlotItem)GetChildAt(8);
            m_equipSlots6 = (UI_EquipSlotItem)GetChildAt(9);
            m_equipSlots5 = (UI_EquipSlotItem)GetChildAt(10);
            m_equipSlots7 = (UI_EquipSlotItem)GetChildAt(11);
            m_quickEquipBtn = (FairyGUI.GButton)GetChildAt(12);
            m_quickUnEquipBtn = (FairyGUI.GButton)GetChildAt(13);
            m_wear = (FairyGUI.GGroup)GetChildAt(14);
            m_equip = (FairyGUI.GGroup)GetChildAt(15);
            // Children 16 to 21 are skipped, and so is child 28 further down; they are reachable
            // only through GetChildAt.
            m_jobName = (FairyGUI.GTextField)GetChildAt(22);
            m_aptitude = (FairyGUI.GTextField)GetChildAt(23);
            m_level = (FairyGUI.GTextField)GetChildAt(24);
            m_awakenNum = (FairyGUI.GTextField)GetChildAt(25);
            m_reincarnationNum = (FairyGUI.GTextField)GetChildAt(26);
            m_heroConfirmBtn = (FairyGUI.GButton)GetChildAt(27);
            m_costMaterialNum = (FairyGUI.GTextField)GetChildAt(29);
            m_costMaterialIron = (FairyGUI.GLoader)GetChildAt(30);
            m_upArrowLevel = (FairyGUI.GImage)GetChildAt(31);
            m_upLevel = (FairyGUI.GTextField)GetChildAt(32);
            m_fixAttr0 = (FairyGUI.GTextField)GetChildAt(33);
            m_fixAttr1 = (FairyGUI.GTextField)GetChildAt(34);
            m_fixAttr2 = (FairyGUI.GTextField)GetChildAt(35);
            m_baseAttr0 = (UI_AttrItem)GetChildAt(36);
            m_baseAttr1 = (UI_AttrItem)GetChildAt(37);
            m_baseAttr2 = (UI_AttrItem)GetChildAt(38);
            m_baseAttr3 = (UI_AttrItem)GetChildAt(39);
            m_baseAttr4 = (UI_AttrItem)GetChildAt(40);
            // Child 41 is skipped. The extra rows take children 42 to 46 in the order 1, 3, 0, 2,
            // 4, so m_extraAttr0 is child 44.
            m_extraAttr1 = (UI_AttrItem)GetChildAt(42);
            m_extraAttr3 = (UI_AttrItem)GetChildAt(43);
            m_extraAttr0 = (UI_AttrItem)GetChildAt(44);
            m_extraAttr2 = (UI_AttrItem)GetChildAt(45);
            m_extraAttr4 = (UI_AttrItem)GetChildAt(46);
            m_extraAttr = (FairyGUI.GGroup)GetChildAt(47);
            // Children 48, 50, 53, 57 to 59, 61 to 63 and 68 have no fields.
            m_startList = (FairyGUI.GList)GetChildAt(49);
            m_upReincarnationNum = (FairyGUI.GTextField)GetChildAt(51);
            m_reincarnation = (FairyGUI.GGroup)GetChildAt(52);
            m_upAwakenLevel = (FairyGUI.GTextField)GetChildAt(54);
            m_costHeroIron = (FairyGUI.GLoader)GetChildAt(55);
            m_costHeroNum = (FairyGUI.GTextField)GetChildAt(56);
            m_costHeroTip = (FairyGUI.GGroup)GetChildAt(60);
            m_currentSkillDesc = (FairyGUI.GTextField)GetChildAt(64);
            m_skill = (FairyGUI.GGroup)GetChildAt(65);
            m_awaken = (FairyGUI.GGroup)GetChildAt(66);
            m_baseAttrHelpBtn = (FairyGUI.GButton)GetChildAt(67);
            m_selfFightPower = (FairyGUI.GTextField)GetChildAt(69);
            m_hero = (FairyGUI.GGroup)GetChildAt(70);
            // The four tab buttons are the last bound children, 71 to 74. Any cast in this method
            // throws if its child is not of the stated type.
            m_tab0 = (FairyGUI.GButton)GetChildAt(71);
            m_tab1 = (FairyGUI.GButton)GetChildAt(72);
            m_tab2 = (FairyGUI.GButton)GetChildAt(73);
            m_tab3 = (FairyGUI.GButton)GetChildAt(74);
        }
    }
}
