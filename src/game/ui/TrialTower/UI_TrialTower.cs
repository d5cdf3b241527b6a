/*
 * Connects the TrialTower FairyGUI package to the C# classes below. BindAll registers a creator
 * for each package item URL with UIObjectFactory, so FairyGUI instantiates the matching class when
 * it builds one of those items, including through CreateInstance. FairyGUI then calls
 * ConstructFromXML, which copies children and controllers, looked up by position, into public m_
 * fields. Every constructor, CreateInstance, ConstructFromXML and BindAll first checks a static
 * xLua delegate; when one is assigned, it runs instead of the C# body (constructors run it after
 * the base constructor). BindAll must run before any of these items is created.
 */
using FairyGUI;
using FairyGUI.Utils;
using System;
using XLua;

namespace game.ui.TrialTower
{
    /// <summary>
    /// Holds only the static registration step and its Lua override; its instance constructor does
    /// nothing in C# beyond invoking Ctor_xlua when it is set.
    /// </summary>
    public class TrialTowerBinder
    {
        /// <summary>
        /// When this is not null, BindAll calls it and returns, so none of the C# registrations
        /// below happen and the delegate must register the extensions itself.
        /// </summary>
        [LuaCallCSharp]
        public static Action BindAll_xlua;
        /// <summary>
        /// Registers eleven item factories. Each time FairyGUI creates one of these items, its
        /// factory builds a fresh instance, passes it through FairyILRObject.Collect and returns
        /// what Collect returns.
        /// </summary>
        public static void BindAll()
        {
            if (BindAll_xlua != null)
            {
                BindAll_xlua();
                return;
            }
            // This registration and the one for the tower view use literal URLs rather than a URL
            // constant, so a changed item URL in the package has to be edited here directly.
            UIObjectFactory.SetPackageItemExtension("ui://ycahkb0ai5321g", () =>
            {
                return FairyILRObject.Collect(new UI_TrialRankView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_RankTabBtn.URL, () =>
            {
                return FairyILRObject.Collect(new UI_RankTabBtn());
            });
            UIObjectFactory.SetPackageItemExtension(UI_BossHead.URL, () =>
            {
                return FairyILRObject.Collect(new UI_BossHead());
            });
            UIObjectFactory.SetPackageItemExtension(UI_StarItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_StarItem());
            });
            UIObjectFactory.SetPackageItemExtension("ui://ycahkb0atbt40", () =>
            {
                return FairyILRObject.Collect(new UI_TrialTowerView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_TrialCoursePopupView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_TrialCoursePopupView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_AwardPopupListItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_AwardPopupListItem());
            });
            UIObjectFactory.SetPackageItemExtension(UI_ChallengeAwardBtn.URL, () =>
            {
                return FairyILRObject.Collect(new UI_ChallengeAwardBtn());
            });
            UIObjectFactory.SetPackageItemExtension(UI_TrialAwardPopupView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_TrialAwardPopupView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_TowerFloor.URL, () =>
            {
                return FairyILRObject.Collect(new UI_TowerFloor());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PlayerItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PlayerItem());
            });
        }

        /// <summary>
        /// Invoked from the constructor, after the base constructor has run, with the new object;
        /// unlike the other delegates, it adds to the constructor rather than replacing it.
        /// </summary>
        [LuaCallCSharp]
        public static Action<TrialTowerBinder> Ctor_xlua;
        public TrialTowerBinder()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    /// <summary>
    /// Wraps the AwardPopupListItem item. m_getBtn is cast to UI_ChallengeAwardBtn, so that child
    /// is expected to be built through the extension BindAll registers for the button URL.
    /// </summary>
    [LuaCallCSharp]
    public class UI_AwardPopupListItem : GComponent
    {

        public GTextField m_title;
        public GList m_awardList;
        public UI_ChallengeAwardBtn m_getBtn;
        /// <summary>
        /// This is the item URL the class is registered under in BindAll; the other classes here
        /// expose the same kind of constant.
        /// </summary>
        public const string URL = "ui://ycahkb0atbt413";
        /// <summary>
        /// LuaCallCSharp lets xLua generate bindings, so Lua can read and assign this delegate.
        /// </summary>
        [LuaCallCSharp]
        public static Func<UI_AwardPopupListItem> CreateInstance_xlua;
        /// <summary>
        /// Creates the item by package and item name rather than by URL and casts the result with
        /// FairyILRObject.Cast. The TrialTower package must already be loaded and BindAll already
        /// run for the object to be this class. The other CreateInstance methods here follow the
        /// same steps with their own item names.
        /// </summary>
        public static UI_AwardPopupListItem CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_AwardPopupListItem>(UIPackage.CreateObject("TrialTower", "AwardPopupListItem"));
        }

        [LuaCallCSharp]
        public static Action<UI_AwardPopupListItem, XML> ConstructFromXML_xlua;
        /// <summary>
        /// FairyGUI calls this while building the component from its package XML, after the
        /// constructor has run.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            // A Lua override takes over entirely: base.ConstructFromXML is not called and none of
            // the m_ fields are assigned in C#, so the delegate has to do both.
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            // This runs first because the children and controllers read below exist only after the
            // base construction creates them.
            base.ConstructFromXML(xml);

            // Children are taken by their index in the display list, so index 0 is left unbound.
            // Any reordering of children in the package changes which object each field receives.
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_awardList = FairyILRObject.Cast<GList>(GetChildAt(2));
            m_getBtn = FairyILRObject.Cast<UI_ChallengeAwardBtn>(GetChildAt(3));
        }

        [LuaCallCSharp]
        public static Action<UI_AwardPopupListItem> Ctor_xlua;
        /// <summary>
        /// The base GComponent constructor runs before this body, so Ctor_xlua receives an
        /// initialised component, but ConstructFromXML has not run yet and every m_ field is still
        /// null.
        /// </summary>
        public UI_AwardPopupListItem()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    [LuaCallCSharp]
    public class UI_BossHead : GComponent
    {

        public Controller m_isRankFirst;
        public GLoader m_icon;
        public GLoader m_frame;
        public GLoader m_jobIcon;
        public GList m_starList;
        public GLoader m_lvBg;
        public GTextField m_lv;
        public GTextField m_heroName;
        public GTextField m_numText;
        public const string URL = "ui://ycahkb0aq5ar1b";
        [LuaCallCSharp]
        public static Func<UI_BossHead> CreateInstance_xlua;
        public static UI_BossHead CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_BossHead>(UIPackage.CreateObject("TrialTower", "BossHead"));
        }

        [LuaCallCSharp]
        public static Action<UI_BossHead, XML> ConstructFromXML_xlua;
        public override void ConstructFromXML(XML xml)
        {
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            // Controllers are indexed separately from children, so controller 0 and child 0 are
            // different objects.
            m_isRankFirst = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_frame = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_jobIcon = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_starList = FairyILRObject.Cast<GList>(GetChildAt(3));
            m_lvBg = FairyILRObject.Cast<GLoader>(GetChildAt(4));
            m_lv = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_heroName = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            // Children 7 to 9 get no field; m_numText is read from index 10.
            m_numText = FairyILRObject.Cast<GTextField>(GetChildAt(10));
        }

        [LuaCallCSharp]
        public static Action<UI_BossHead> Ctor_xlua;
        public UI_BossHead()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    /// <summary>
    /// Derives from GButton rather than GComponent, so button behaviour comes from the base class
    /// and this class only adds the state controller.
    /// </summary>
    [LuaCallCSharp]
    public class UI_ChallengeAwardBtn : GButton
    {

        public Controller m_c_state;
        public const string URL = "ui://ycahkb0atbt414";
        [LuaCallCSharp]
        public static Func<UI_ChallengeAwardBtn> CreateInstance_xlua;
        public static UI_ChallengeAwardBtn CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_ChallengeAwardBtn>(UIPackage.CreateObject("TrialTower", "ChallengeAwardBtn"));
        }

        [LuaCallCSharp]
        public static Action<UI_ChallengeAwardBtn, XML> ConstructFromXML_xlua;
        public override void ConstructFromXML(XML xml)
        {
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            // This is the only binding here; anything else the button shows is left to GButton's
            // own setup in base.ConstructFromXML.
            m_c_state = FairyILRObject.Cast<Controller>(GetControllerAt(0));
        }

        [LuaCallCSharp]
        public static Action<UI_ChallengeAwardBtn> Ctor_xlua;
        public UI_ChallengeAwardBtn()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    /// <summary>
    /// The smallest item in the package: a single loader at child 0, with no controllers bound.
    /// </summary>
    [LuaCallCSharp]
    public class UI_PlayerItem : GComponent
    {

        public GLoader m_icon;
        public const string URL = "ui://ycahkb0atbt4y";
        [LuaCallCSharp]
        public static Func<UI_PlayerItem> CreateInstance_xlua;
        public static UI_PlayerItem CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_PlayerItem>(UIPackage.CreateObject("TrialTower", "PlayerItem"));
        }

        [LuaCallCSharp]
        public static Action<UI_PlayerItem, XML> ConstructFromXML_xlua;
        public override void ConstructFromXML(XML xml)
        {
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
        }

        [LuaCallCSharp]
        public static Action<UI_PlayerItem> Ctor_xlua;
        public UI_PlayerItem()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    [LuaCallCSharp]
    public class UI_RankTabBtn : GButton
    {

        public Controller m_c_isClose;
        public const string URL = "ui://ycahkb0ai5321j";
        [LuaCallCSharp]
        public static Func<UI_RankTabBtn> CreateInstance_xlua;
        public static UI_RankTabBtn CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_RankTabBtn>(UIPackage.CreateObject("TrialTower", "RankTabBtn"));
        }

        [LuaCallCSharp]
        public static Action<UI_RankTabBtn, XML> ConstructFromXML_xlua;
        public override void ConstructFromXML(XML xml)
        {
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            // Binds controller 1; controller 0 is not exposed through a field.
            m_c_isClose = FairyILRObject.Cast<Controller>(GetControllerAt(1));
        }

        [LuaCallCSharp]
        public static Action<UI_RankTabBtn> Ctor_xlua;
        public UI_RankTabBtn()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    [LuaCallCSharp]
    public class UI_StarItem : GComponent
    {

        public GTextField m_label;
        public const string URL = "ui://ycahkb0aq5ar1e";
        [LuaCallCSharp]
        public static Func<UI_StarItem> CreateInstance_xlua;
        public static UI_StarItem CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_StarItem>(UIPackage.CreateObject("TrialTower", "StarItem"));
        }

        [LuaCallCSharp]
        public static Action<UI_StarItem, XML> ConstructFromXML_xlua;
        public override void ConstructFromXML(XML xml)
        {
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            // Child 0 is left unbound; the label is read from the second child.
            m_label = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }

        [LuaCallCSharp]
        public static Action<UI_StarItem> Ctor_xlua;
        public UI_StarItem()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    /// <summary>
    /// Wraps one floor of the tower. m_headIcon and m_award are typed as plain GComponent, so code
    /// using them works through the generic component API rather than through one of the typed
    /// classes here.
    /// </summary>
    [LuaCallCSharp]
    public class UI_TowerFloor : GComponent
    {

        public Controller m_c_state;
        public GTextField m_layerNum;
        public GComponent m_headIcon;
        public GGroup m_TowerFloor;
        public GComponent m_award;
        public GGraph m_clickArea;
        public const string URL = "ui://ycahkb0atbt4q";
        [LuaCallCSharp]
        public static Func<UI_TowerFloor> CreateInstance_xlua;
        public static UI_TowerFloor CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_TowerFloor>(UIPackage.CreateObject("TrialTower", "TowerFloor"));
        }

        [LuaCallCSharp]
        public static Action<UI_TowerFloor, XML> ConstructFromXML_xlua;
        public override void ConstructFromXML(XML xml)
        {
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            m_c_state = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // The bound indices are 7, 11, 12, 14 and 17, and the children in between get no
            // field. Any change in child order in the package changes which child each field
            // refers to.
            m_layerNum = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_headIcon = FairyILRObject.Cast<GComponent>(GetChildAt(11));
            // m_TowerFloor is a GGroup, which FairyGUI counts as a child in the same index
            // sequence as the visible objects.
            m_TowerFloor = FairyILRObject.Cast<GGroup>(GetChildAt(12));
            m_award = FairyILRObject.Cast<GComponent>(GetChildAt(14));
            m_clickArea = FairyILRObject.Cast<GGraph>(GetChildAt(17));
        }

        [LuaCallCSharp]
        public static Action<UI_TowerFloor> Ctor_xlua;
        public UI_TowerFloor()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    /// <summary>
    /// A popup with twelve bound children and two controllers. m_bossHead is held as a plain
    /// GComponent even though a UI_BossHead class exists in this file.
    /// </summary>
    [LuaCallCSharp]
    public class UI_TrialAwardPopupView : GComponent
    {

        public Controller m_c_type;
        public Controller m_c_state;
        public GTextField m_title;
        public GTextField m_fightValue;
        public GTextField m_firstPassLabel;
        public GTextField m_minPassLabel;
        public GList m_starList;
        public GList m_awardList;
        public GButton m_fightBtn;
        public GButton m_sweepBtn;
        public GButton m_restartBtn;
        public GTextField m_simpleTips;
        public GTextField m_dareTips;
        public GComponent m_bossHead;
        public const string URL = "ui://ycahkb0atbt418";
        [LuaCallCSharp]
        public static Func<UI_TrialAwardPopupView> CreateInstance_xlua;
        public static UI_TrialAwardPopupView CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_TrialAwardPopupView>(UIPackage.CreateObject("TrialTower", "TrialAwardPopupView"));
        }

        [LuaCallCSharp]
        public static Action<UI_TrialAwardPopupView, XML> ConstructFromXML_xlua;
        public override void ConstructFromXML(XML xml)
        {
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            m_c_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_c_state = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            // Children 0 to 8 and child 15 get no field; the bound children start at index 9.
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            m_fightValue = FairyILRObject.Cast<GTextField>(GetChildAt(10));
            m_firstPassLabel = FairyILRObject.Cast<GTextField>(GetChildAt(11));
            m_minPassLabel = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_starList = FairyILRObject.Cast<GList>(GetChildAt(13));
            m_awardList = FairyILRObject.Cast<GList>(GetChildAt(14));
            m_fightBtn = FairyILRObject.Cast<GButton>(GetChildAt(16));
            m_sweepBtn = FairyILRObject.Cast<GButton>(GetChildAt(17));
            m_restartBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_simpleTips = FairyILRObject.Cast<GTextField>(GetChildAt(19));
            m_dareTips = FairyILRObject.Cast<GTextField>(GetChildAt(20));
            m_bossHead = FairyILRObject.Cast<GComponent>(GetChildAt(21));
        }

        [LuaCallCSharp]
        public static Action<UI_TrialAwardPopupView> Ctor_xlua;
        public UI_TrialAwardPopupView()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }

    [LuaCallCSharp]
    public class UI_TrialCoursePopupView : GComponent
    {

        public GTextField m_title;
        public GList m_awardList;
        public const string URL = "ui://ycahkb0atbt411";
        [LuaCallCSharp]
        public static Func<UI_TrialCoursePopupView> CreateInstance_xlua;
        public static UI_TrialCoursePopupView CreateInstance()
        {
            if (CreateInstance_xlua != null)
            {
                return CreateInstance_xlua();
            }
            return FairyILRObject.Cast<UI_TrialCoursePopupView>(UIPackage.CreateObject("TrialTower", "TrialCoursePopupView"));
        }

        [LuaCallCSharp]
        public static Action<UI_TrialCoursePopupView, XML> ConstructFromXML_xlua;
        public override void ConstructFromXML(XML xml)
        {
            if(ConstructFromXML_xlua != null)
            {
                ConstructFromXML_xlua(this, xml);
                return;
            }
            base.ConstructFromXML(xml);

            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            // Children 0 and 2 to 4 get no field; the award list is read from index 5.
            m_awardList = FairyILRObject.Cast<GList>(GetChildAt(5));
        }

        [LuaCallCSharp]
        public static Action<UI_TrialCoursePopupView> Ctor_xlua;
        public UI_TrialCoursePopupView()
        {
            if (Ctor_xlua != null)
            {
                Ctor_xlua(this);
            }
        }
    }
}
