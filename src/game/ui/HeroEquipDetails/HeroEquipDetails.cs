/*
 * Three FairyGUI components for the HeroEquipDetails package, one per package item, each exposing
 * its controllers and children as typed fields. CreateInstance builds an item from the package by
 * name, and during that build FairyGUI calls ConstructFromXML. That method lets the base class
 * create the display tree, then binds every field by controller or child position. A static XLua
 * delegate is checked at the top of each method and constructor and, when set, runs in place of
 * the C# body. UI_HeroEquipDetailsView holds one UI_HeroEquipProgressBar and twelve
 * UI_EquipWashAttrItem children, so those items need their URLs registered with UIObjectFactory
 * before the view is built.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.CodeDom;
using DG.Tweening;
using System.CodeDom.Compiler;
using XLua;
using ILRuntime.Runtime;

namespace game.ui.HeroEquipDetails
{
    /// <summary>
    /// A large panel with three controllers and more than eighty bound children. All of them are
    /// found by fixed position, so any reorder of children in the package item needs the matching
    /// indexes in ConstructFromXML changed.
    /// </summary>
    public class UI_HeroEquipDetailsView : GComponent
    {
        /// <summary>
        /// This is controller index 0. The buttons m_tab0, m_tab1 and m_tab2 are separate children,
        /// and nothing in this class links them to it.
        /// </summary>
        public Controller m_tab;

        public Controller m_isLvMax;

        public Controller m_isAdvanceMax;

        public GTextField m_equipName;

        public GButton m_closeBtn;

        public GButton m_currentLvEquip;

        public GButton m_currentAdvanceEquip;

        public GButton m_currentWashEquip;

        public GTextField m_currentPower;

        public GGroup m_currentEquipGroup;

        public GLoader m_leftEquip;

        public GLoader m_rightEquip;

        public GButton m_heroAvatar;

        public GButton m_nextLvEquip;

        public GTextField m_nextLvPower;

        /// <summary>
        /// The base attribute rows are typed as GComponent, unlike the GTextField rows that follow
        /// them.
        /// </summary>
        public GComponent m_currentLvBaseText0;

        public GComponent m_currentLvBaseText1;

        public GComponent m_currentLvBaseText2;

        public GTextField m_currentLvAddAttrText0;

        public GTextField m_currentLvAddAttrText1;

        public GTextField m_currentLvAddAttrText2;

        public GTextField m_currentLvAddAttrText3;

        public GTextField m_currentLvAddAttrText5;

        public GTextField m_currentLvAddAttrText4;

        public GGroup m_currentLvAttrGroup;

        public GComponent m_nextLvBaseText0;

        public GComponent m_nextLvBaseText1;

        public GComponent m_nextLvBaseText2;

        public GTextField m_additionAttributeTxt0;

        public GTextField m_additionAttributeTxt1;

        public GTextField m_additionAttributeTxt2;

        public GTextField m_additionAttributeTxt3;

        public GTextField m_additionAttributeTxt5;

        public GTextField m_additionAttributeTxt4;

        public GGroup m_nextLvAttrGroup;

        public GRichTextField m_upLvOnceCostText;

        public GButton m_upLvOnceBtn;

        public GButton m_upLvTenBtn;

        public GRichTextField m_upLvTenCostText;

        public GGroup m_upLvGroup;

        public GButton m_tab1;

        public GButton m_tab0;

        public GButton m_tab2;

        public GButton m_nextAdvanceEquip;

        public GTextField m_nextAdvancePower;

        public GComponent m_currentAdvanceBaseText0;

        public GComponent m_currentAdvanceBaseText1;

        public GComponent m_currentAdvanceBaseText2;

        public GComponent m_nextAdvanceBaseText0;

        public GComponent m_nextAdvanceBaseText1;

        public GComponent m_nextAdvanceBaseText2;

        public UI_HeroEquipProgressBar m_advanceBar;

        public GTextField m_currentCultureText;

        public GList m_advanceList;

        public GButton m_autoAdvanceSelectBtn;

        public GButton m_cultivateBtn;

        public GTextField m_nextLv;

        public GGroup m_advanceGroup;

        public GButton m_washAttrBtn;

        public GButton m_replaceAttrBtn;

        public GRichTextField m_washCostText;

        public GTextField m_newFightPower;

        public UI_EquipWashAttrItem m_newWashAttr0;

        public UI_EquipWashAttrItem m_newWashAttr1;

        public UI_EquipWashAttrItem m_newWashAttr2;

        public UI_EquipWashAttrItem m_newWashAttr3;

        public UI_EquipWashAttrItem m_newWashAttr4;

        public UI_EquipWashAttrItem m_newWashAttr5;

        public UI_EquipWashAttrItem m_oldWashAttr0;

        public UI_EquipWashAttrItem m_oldWashAttr1;

        public UI_EquipWashAttrItem m_oldWashAttr2;

        public UI_EquipWashAttrItem m_oldWashAttr3;

        public UI_EquipWashAttrItem m_oldWashAttr4;

        public UI_EquipWashAttrItem m_oldWashAttr5;

        public GButton m_attrHelpBtn;

        public GTextField m_oldFightPower;

        public GList m_washItemList;

        public GGroup m_washGroup;

        public GButton m_replaceBtn;

        public GButton m_disChanrgeBtn;

        public GImage m_lvUpRed;

        public GImage m_advanceRed;

        public const string URL = "ui://yi8bdx9ebcfh1";

        //CreateInstance Method
        private static XLua.__XLua_Gen_Delegate1235 __Hotfix0_CreateInstance;


        /// <summary>
        /// Returns a new details view, or whatever a set hotfix delegate builds instead. That
        /// result is cast explicitly, so an object of another type throws InvalidCastException.
        /// </summary>
        public static UI_HeroEquipDetailsView CreateInstance()
        {
            var luaFunc = __Hotfix0_CreateInstance;
            if (luaFunc != null)
            {
                return (UI_HeroEquipDetailsView)(luaFunc());
            }
            else
            {
                // Without a factory registered for URL, the package builds its default component
                // type here instead of this class.
                return
                    FairyILRObject.Cast<UI_HeroEquipDetailsView>(
                    UIPackage.CreateObject("HeroEquipDetails", "HeroEquipDetailsView"));
            }
        }

        //ConstructFromXML Method
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;


        /// <summary>
        /// Binds every field after the base class has built the children from XML; when the hotfix
        /// delegate is set, it replaces the whole method, base call included.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            var luaFunc = __Hotfix0_ConstructFromXML;
            if (luaFunc != null)
            {
                luaFunc(this, xml);
                return;
            }
            // This must stay before the lookups, which index into the controllers and children
            // this call creates.
            base.ConstructFromXML(xml);

            m_tab = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            m_isLvMax = FairyILRObject.Cast<Controller>(this.GetControllerAt(1));
            m_isAdvanceMax = FairyILRObject.Cast<Controller>(this.GetControllerAt(2));
            // Child binding starts at index 1 and skips many positions, among them 0, 2 to 4, 6,
            // 15, 18 to 20 and 24; skipped children have no field.
            m_equipName = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(5));
            m_currentLvEquip = FairyILRObject.Cast<GButton>(this.GetChildAt(7));
            m_currentAdvanceEquip = FairyILRObject.Cast<GButton>(this.GetChildAt(8));
            m_currentWashEquip = FairyILRObject.Cast<GButton>(this.GetChildAt(9));
            m_currentPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(10));
            m_currentEquipGroup = FairyILRObject.Cast<GGroup>(this.GetChildAt(11));
            m_leftEquip = FairyILRObject.Cast<GLoader>(this.GetChildAt(12));
            m_rightEquip = FairyILRObject.Cast<GLoader>(this.GetChildAt(13));
            m_heroAvatar = FairyILRObject.Cast<GButton>(this.GetChildAt(14));
            m_nextLvEquip = FairyILRObject.Cast<GButton>(this.GetChildAt(16));
            m_nextLvPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(17));
            m_currentLvBaseText0 = FairyILRObject.Cast<GComponent>(this.GetChildAt(21));
            m_currentLvBaseText1 = FairyILRObject.Cast<GComponent>(this.GetChildAt(22));
            m_currentLvBaseText2 = FairyILRObject.Cast<GComponent>(this.GetChildAt(23));
            m_currentLvAddAttrText0 = FairyILRObject.Cast<GTextField>(this.GetChildAt(25));
            m_currentLvAddAttrText1 = FairyILRObject.Cast<GTextField>(this.GetChildAt(26));
            m_currentLvAddAttrText2 = FairyILRObject.Cast<GTextField>(this.GetChildAt(27));
            m_currentLvAddAttrText3 = FairyILRObject.Cast<GTextField>(this.GetChildAt(28));
            // Here the name number is not the position: child 29 is m_currentLvAddAttrText5 and
            // child 30 is m_currentLvAddAttrText4.
            m_currentLvAddAttrText5 = FairyILRObject.Cast<GTextField>(this.GetChildAt(29));
            m_currentLvAddAttrText4 = FairyILRObject.Cast<GTextField>(this.GetChildAt(30));
            m_currentLvAttrGroup = FairyILRObject.Cast<GGroup>(this.GetChildAt(32));
            m_nextLvBaseText0 = FairyILRObject.Cast<GComponent>(this.GetChildAt(36));
            m_nextLvBaseText1 = FairyILRObject.Cast<GComponent>(this.GetChildAt(37));
            m_nextLvBaseText2 = FairyILRObject.Cast<GComponent>(this.GetChildAt(38));
            m_additionAttributeTxt0 = FairyILRObject.Cast<GTextField>(this.GetChildAt(40));
            m_additionAttributeTxt1 = FairyILRObject.Cast<GTextField>(this.GetChildAt(41));
            m_additionAttributeTxt2 = FairyILRObject.Cast<GTextField>(this.GetChildAt(42));
            m_additionAttributeTxt3 = FairyILRObject.Cast<GTextField>(this.GetChildAt(43));
            // This repeats the same swap: child 44 is m_additionAttributeTxt5 and child 45 is
            // m_additionAttributeTxt4.
            m_additionAttributeTxt5 = FairyILRObject.Cast<GTextField>(this.GetChildAt(44));
            m_additionAttributeTxt4 = FairyILRObject.Cast<GTextField>(this.GetChildAt(45));
            m_nextLvAttrGroup = FairyILRObject.Cast<GGroup>(this.GetChildAt(47));
            m_upLvOnceCostText = FairyILRObject.Cast<GRichTextField>(this.GetChildAt(50));
            m_upLvOnceBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(51));
            m_upLvTenBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(52));
            m_upLvTenCostText = FairyILRObject.Cast<GRichTextField>(this.GetChildAt(53));
            m_upLvGroup = FairyILRObject.Cast<GGroup>(this.GetChildAt(56));
            // The tab buttons sit out of name order: child 57 is m_tab1, 58 is m_tab0 and 59 is
            // m_tab2.
            m_tab1 = FairyILRObject.Cast<GButton>(this.GetChildAt(57));
            m_tab0 = FairyILRObject.Cast<GButton>(this.GetChildAt(58));
            m_tab2 = FairyILRObject.Cast<GButton>(this.GetChildAt(59));
            m_nextAdvanceEquip = FairyILRObject.Cast<GButton>(this.GetChildAt(60));
            m_nextAdvancePower = FairyILRObject.Cast<GTextField>(this.GetChildAt(62));
            m_currentAdvanceBaseText0 = FairyILRObject.Cast<GComponent>(this.GetChildAt(67));
            m_currentAdvanceBaseText1 = FairyILRObject.Cast<GComponent>(this.GetChildAt(68));
            m_currentAdvanceBaseText2 = FairyILRObject.Cast<GComponent>(this.GetChildAt(69));
            m_nextAdvanceBaseText0 = FairyILRObject.Cast<GComponent>(this.GetChildAt(74));
            m_nextAdvanceBaseText1 = FairyILRObject.Cast<GComponent>(this.GetChildAt(75));
            m_nextAdvanceBaseText2 = FairyILRObject.Cast<GComponent>(this.GetChildAt(76));
            // Child 78 is a UI_HeroEquipProgressBar only if that class's URL was registered before
            // this view was built; otherwise the package creates it as its default progress bar
            // type.
            m_advanceBar = FairyILRObject.Cast<UI_HeroEquipProgressBar>(this.GetChildAt(78));
            m_currentCultureText = FairyILRObject.Cast<GTextField>(this.GetChildAt(80));
            m_advanceList = FairyILRObject.Cast<GList>(this.GetChildAt(82));
            m_autoAdvanceSelectBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(83));
            m_cultivateBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(84));
            m_nextLv = FairyILRObject.Cast<GTextField>(this.GetChildAt(87));
            m_advanceGroup = FairyILRObject.Cast<GGroup>(this.GetChildAt(88));
            m_washAttrBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(91));
            m_replaceAttrBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(92));
            m_washCostText = FairyILRObject.Cast<GRichTextField>(this.GetChildAt(93));
            m_newFightPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(96));
            // Children 97 to 102 become new wash slots 0 to 5, and children 105 to 110 become old
            // slots 0 to 5, in numeric order. Both sets are typed UI_EquipWashAttrItem, so that
            // item's factory must also be registered before the view is built.
            m_newWashAttr0 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(97));
            m_newWashAttr1 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(98));
            m_newWashAttr2 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(99));
            m_newWashAttr3 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(100));
            m_newWashAttr4 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(101));
            m_newWashAttr5 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(102));
            m_oldWashAttr0 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(105));
            m_oldWashAttr1 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(106));
            m_oldWashAttr2 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(107));
            m_oldWashAttr3 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(108));
            m_oldWashAttr4 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(109));
            m_oldWashAttr5 = FairyILRObject.Cast<UI_EquipWashAttrItem>(this.GetChildAt(110));
            m_attrHelpBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(111));
            m_oldFightPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(112));
            m_washItemList = FairyILRObject.Cast<GList>(this.GetChildAt(114));
            m_washGroup = FairyILRObject.Cast<GGroup>(this.GetChildAt(115));
            m_replaceBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(116));
            m_disChanrgeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(117));
            // The last two bound children, 118 and 119, are GImage objects, and nothing in this
            // class sets their visibility.
            m_lvUpRed = FairyILRObject.Cast<GImage>(this.GetChildAt(118));
            m_advanceRed = FairyILRObject.Cast<GImage>(this.GetChildAt(119));
        }

        //ctor Method
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;


        /// <summary>
        /// The base GComponent constructor has run when the delegate is invoked, but no field is
        /// bound yet.
        /// </summary>
        public UI_HeroEquipDetailsView()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

    }

    /// <summary>
    /// A progress bar subclass that also binds a second GProgressBar nested inside it at child
    /// index 2.
    /// </summary>
    public class UI_HeroEquipProgressBar : GProgressBar
    {
        public GProgressBar m_preBar;

        public const string URL = "ui://yi8bdx9eq3dzl";

        //CreateInstance Method
        private static XLua.__XLua_Gen_Delegate1236 __Hotfix0_CreateInstance;


        /// <summary>
        /// Loads the HeroEquipProgressBar item by package and item name, or returns what the hotfix
        /// delegate builds, cast explicitly to this type.
        /// </summary>
        public static UI_HeroEquipProgressBar CreateInstance()
        {
            var luaFunc = __Hotfix0_CreateInstance;
            if (luaFunc != null)
            {
                return (UI_HeroEquipProgressBar)(luaFunc());
            }
            else
            {
                return
                    FairyILRObject.Cast<UI_HeroEquipProgressBar>(
                    UIPackage.CreateObject("HeroEquipDetails", "HeroEquipProgressBar"));
            }
        }

        //ConstructFromXML Method
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;


        /// <summary>
        /// Lets the base GProgressBar read its own parts from XML first, then binds only child 2;
        /// children 0 and 1 have no field here.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            var luaFunc = __Hotfix0_ConstructFromXML;
            if (luaFunc != null)
            {
                luaFunc(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            m_preBar = FairyILRObject.Cast<GProgressBar>(this.GetChildAt(2));
        }

        //ctor Method
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;


        /// <summary>
        /// As in the other classes, the optional delegate runs after the base constructor but
        /// before m_preBar is bound.
        /// </summary>
        public UI_HeroEquipProgressBar()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

    }

    /// <summary>
    /// A button item that binds two text fields and an inner GButton at children 1 to 3; child 0
    /// has no field.
    /// </summary>
    public class UI_HeroEquipWashItemBtn : GButton
    {
        public GTextField m_name;

        public GTextField m_decText;

        public GButton m_itemBtn;

        public const string URL = "ui://yi8bdx9ehv0tf";

        //CreateInstance Method
        private static XLua.__XLua_Gen_Delegate1237 __Hotfix0_CreateInstance;


        /// <summary>
        /// Loads HeroEquipWashItemBtn from the HeroEquipDetails package; a set hotfix delegate's
        /// result replaces it and is cast explicitly.
        /// </summary>
        public static UI_HeroEquipWashItemBtn CreateInstance()
        {
            var luaFunc = __Hotfix0_CreateInstance;
            if (luaFunc != null)
            {
                return (UI_HeroEquipWashItemBtn)(luaFunc());
            }
            else
            {
                return
                    FairyILRObject.Cast<UI_HeroEquipWashItemBtn>(
                    UIPackage.CreateObject("HeroEquipDetails", "HeroEquipWashItemBtn"));
            }
        }

        //ConstructFromXML Method
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;


        /// <summary>
        /// A set hotfix delegate replaces both the base call and the binding. Otherwise the base
        /// builds the button's children, and the three fields are read by position.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            var luaFunc = __Hotfix0_ConstructFromXML;
            if (luaFunc != null)
            {
                luaFunc(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            m_name = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
            m_decText = FairyILRObject.Cast<GTextField>(this.GetChildAt(2));
            m_itemBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(3));
        }

        //ctor Method
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;


        /// <summary>
        /// Fields are still null while the optional delegate runs, since ConstructFromXML comes
        /// later.
        /// </summary>
        public UI_HeroEquipWashItemBtn()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

    }
}
