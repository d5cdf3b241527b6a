/*
 * Three FairyGUI components from the HeroDetails package, each exposing one package item's
 * controllers and children as typed fields. CreateInstance asks UIPackage to build the item by
 * package and item name, and FairyGUI then calls ConstructFromXML. That method lets the base class
 * build the display tree, then binds each field by controller or child position. Every method and
 * constructor first checks a static XLua delegate; when the delegate is set, it runs in place of
 * the C# body. UI_HeroDetailsView's six equipment slots come out as UI_EquipPosItem only after
 * HeroDetailsBinder.BindAll has registered that item's URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.CodeDom;
using DG.Tweening;
using System.CodeDom.Compiler;
using XLua;
using ILRuntime.Runtime;

namespace game.ui.HeroDetails
{
    /// <summary>
    /// A button item for a single equipment slot. Its fields are filled only by ConstructFromXML,
    /// so they stay null until the package has built the item.
    /// </summary>
    public class UI_EquipPosItem : GButton
    {
        public Controller m_hasEquip;

        public GComponent m_equip;

        /// <summary>
        /// The package URL of the EquipPosItem resource. BindAll uses it as the key that makes the
        /// package build this class, so it must name the same item that CreateInstance loads.
        /// </summary>
        public const string URL = "ui://yqk5k40aqqxrk";

        //CreateInstance Method
        private static XLua.__XLua_Gen_Delegate1238 __Hotfix0_CreateInstance;


        /// <summary>
        /// Returns a new slot item, or whatever a set hotfix delegate builds instead. The FairyGUI
        /// path yields this type only after BindAll has registered URL.
        /// </summary>
        public static UI_EquipPosItem CreateInstance()
        {
            var luaFunc = __Hotfix0_CreateInstance;
            if (luaFunc != null)
            {
                // The delegate's result goes through an explicit cast, so any object other than a
                // UI_EquipPosItem or null throws InvalidCastException here.
                return (UI_EquipPosItem)(luaFunc());
            }
            else
            {
                return FairyILRObject.Cast<UI_EquipPosItem>(UIPackage.CreateObject("HeroDetails", "EquipPosItem"));
            }
        }

        //ConstructFromXML Method
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;


        public override void ConstructFromXML(XML xml)
        {
            var luaFunc = __Hotfix0_ConstructFromXML;
            if (luaFunc != null)
            {
                // When the hotfix delegate is set, it replaces the whole body, base call included,
                // so the delegate must do the binding itself.
                luaFunc(this, xml);
                return;
            }
            // This must run before the lookups below, because the base call creates the
            // controllers and children they index into.
            base.ConstructFromXML(xml);

            // This binds controller 1; the controller at index 0 has no field.
            m_hasEquip = FairyILRObject.Cast<Controller>(this.GetControllerAt(1));
            // Child 2 is read as a plain GComponent, and children 0 and 1 have no field.
            // Reordering children in the package shifts these positions and binds the wrong
            // objects.
            m_equip = FairyILRObject.Cast<GComponent>(this.GetChildAt(2));
        }

        //ctor Method
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;


        /// <summary>
        /// The base GButton constructor has already run when the delegate is invoked, but
        /// ConstructFromXML has not, so every m_ field is still null inside it.
        /// </summary>
        public UI_EquipPosItem()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

    }

    /// <summary>
    /// The main hero details panel, which exposes three controllers and many of its children as
    /// fields, including six UI_EquipPosItem slots.
    /// </summary>
    public class UI_HeroDetailsView : GComponent
    {
        public Controller m_isShowTips;

        public Controller m_isRankFirst;

        public Controller m_rank;

        public GLoader m_heroIcon;

        public GLoader m_frame;

        public GTextField m_heroName;

        public GList m_heroStarList;

        public GTextField m_fightPower;

        public GTextField m_heroLv;

        public GProgressBar m_previewBar;

        public GProgressBar m_currentExpBar;

        public GLoader m_jobIcon;

        public GProgressBar m_favorabilityBar;

        public GList m_attrList;

        public GButton m_heroInfoBtn;

        public GButton m_talentBtn;

        public GButton m_heroFosterBtn;

        public GButton m_closeBtn;

        public GTextField m_expText;

        public GTextField m_favorabilityLv;

        public GButton m_intimacyBtn;

        public GButton m_skillBtn;

        public GButton m_lastBtn;

        public GButton m_nextBtn;

        public GList m_suitList;

        public UI_EquipPosItem m_equip1;

        public UI_EquipPosItem m_equip4;

        public UI_EquipPosItem m_equip5;

        public UI_EquipPosItem m_equip3;

        public UI_EquipPosItem m_equip2;

        public UI_EquipPosItem m_equip6;

        public GGroup m_equipGround;

        public GTextField m_jobName;

        public GTextField m_jobType;

        public GButton m_tipsBtn;

        public GGraph m_mask;

        public GTextField m_rankText;

        public GButton m_EquipFitterBtn;

        public GImage m_FosterRed;

        public const string URL = "ui://yqk5k40aqqxr0";

        //CreateInstance Method
        private static XLua.__XLua_Gen_Delegate1239 __Hotfix0_CreateInstance;


        /// <summary>
        /// This follows the same pattern as UI_EquipPosItem.CreateInstance, loading the
        /// HeroDetailsView item of the HeroDetails package.
        /// </summary>
        public static UI_HeroDetailsView CreateInstance()
        {
            var luaFunc = __Hotfix0_CreateInstance;
            if (luaFunc != null)
            {
                return (UI_HeroDetailsView)(luaFunc());
            }
            else
            {
                return FairyILRObject.Cast<UI_HeroDetailsView>(UIPackage.CreateObject("HeroDetails", "HeroDetailsView"));
            }
        }

        //ConstructFromXML Method
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;


        /// <summary>
        /// Binds all fields by controller and child index once the base class has built the view
        /// from XML; a set hotfix delegate takes over the whole method.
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

            m_isShowTips = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            m_isRankFirst = FairyILRObject.Cast<Controller>(this.GetControllerAt(1));
            m_rank = FairyILRObject.Cast<Controller>(this.GetControllerAt(2));
            // Child binding starts at index 4. Children 0 to 3, 14, 21, 27, 39, 40, 42 to 47 and
            // 49 have no field.
            m_heroIcon = FairyILRObject.Cast<GLoader>(this.GetChildAt(4));
            m_frame = FairyILRObject.Cast<GLoader>(this.GetChildAt(5));
            m_heroName = FairyILRObject.Cast<GTextField>(this.GetChildAt(6));
            m_heroStarList = FairyILRObject.Cast<GList>(this.GetChildAt(7));
            m_fightPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(8));
            m_heroLv = FairyILRObject.Cast<GTextField>(this.GetChildAt(9));
            m_previewBar = FairyILRObject.Cast<GProgressBar>(this.GetChildAt(10));
            m_currentExpBar = FairyILRObject.Cast<GProgressBar>(this.GetChildAt(11));
            m_jobIcon = FairyILRObject.Cast<GLoader>(this.GetChildAt(12));
            m_favorabilityBar = FairyILRObject.Cast<GProgressBar>(this.GetChildAt(13));
            m_attrList = FairyILRObject.Cast<GList>(this.GetChildAt(15));
            m_heroInfoBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(16));
            m_talentBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(17));
            m_heroFosterBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(18));
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(19));
            m_expText = FairyILRObject.Cast<GTextField>(this.GetChildAt(20));
            m_favorabilityLv = FairyILRObject.Cast<GTextField>(this.GetChildAt(22));
            m_intimacyBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(23));
            m_skillBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(24));
            m_lastBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(25));
            m_nextBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(26));
            m_suitList = FairyILRObject.Cast<GList>(this.GetChildAt(28));
            // Slot fields do not follow child order: child 29 is m_equip1, 30 is m_equip4, 31 is
            // m_equip5, 32 is m_equip3, 33 is m_equip2 and 34 is m_equip6. These children are slot
            // items only if the EquipPosItem factory was registered before this view was built.
            m_equip1 = FairyILRObject.Cast<UI_EquipPosItem>(this.GetChildAt(29));
            m_equip4 = FairyILRObject.Cast<UI_EquipPosItem>(this.GetChildAt(30));
            m_equip5 = FairyILRObject.Cast<UI_EquipPosItem>(this.GetChildAt(31));
            m_equip3 = FairyILRObject.Cast<UI_EquipPosItem>(this.GetChildAt(32));
            m_equip2 = FairyILRObject.Cast<UI_EquipPosItem>(this.GetChildAt(33));
            m_equip6 = FairyILRObject.Cast<UI_EquipPosItem>(this.GetChildAt(34));
            m_equipGround = FairyILRObject.Cast<GGroup>(this.GetChildAt(35));
            m_jobName = FairyILRObject.Cast<GTextField>(this.GetChildAt(36));
            m_jobType = FairyILRObject.Cast<GTextField>(this.GetChildAt(37));
            m_tipsBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(38));
            m_mask = FairyILRObject.Cast<GGraph>(this.GetChildAt(41));
            m_rankText = FairyILRObject.Cast<GTextField>(this.GetChildAt(48));
            m_EquipFitterBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(50));
            m_FosterRed = FairyILRObject.Cast<GImage>(this.GetChildAt(51));
        }

        //ctor Method
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;


        public UI_HeroDetailsView()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

    }

    public class UI_SuitItem : GComponent
    {
        public Controller m_isActivate;

        public GTextField m_name;

        public GLoader m_suitIcon;

        public const string URL = "ui://yqk5k40aqqxrs";

        //CreateInstance Method
        private static XLua.__XLua_Gen_Delegate1240 __Hotfix0_CreateInstance;


        public static UI_SuitItem CreateInstance()
        {
            var luaFunc = __Hotfix0_CreateInstance;
            if (luaFunc != null)
            {
                return (UI_SuitItem)(luaFunc());
            }
            else
            {
                return FairyILRObject.Cast<UI_SuitItem>(UIPackage.CreateObject("HeroDetails", "SuitItem"));
            }
        }

        //ConstructFromXML Method
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;


        public override void ConstructFromXML(XML xml)
        {
            var luaFunc = __Hotfix0_ConstructFromXML;
            if (luaFunc != null)
            {
                luaFunc(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            // Controller index 0 and child index 0 refer to separate collections, so both lookups
            // start at zero without clashing.
            m_isActivate = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            m_name = FairyILRObject.Cast<GTextField>(this.GetChildAt(0));
            m_suitIcon = FairyILRObject.Cast<GLoader>(this.GetChildAt(1));
        }

        //ctor Method
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;


        public UI_SuitItem()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

    }
}
