/*
 * Binds FairyGUI editor components in the Rank, PropBoxPre and Pray packages to typed C# classes.
 * Each view class pairs a package URL with CreateInstance, which asks UIPackage to build the named
 * item, and with a ConstructFromXML override. That override lets the base class build the display
 * list, then stores chosen children, controllers or transitions in fields by their position. The
 * binder classes register factories with UIObjectFactory, keyed by those URLs, so the package
 * produces these subclasses. BindAll must therefore run before the matching objects are created,
 * or the casts in CreateInstance and in parent views would be handed plain components.
 */
using FairyGUI;
using FairyGUI.Utils;

#pragma warning disable 1591

namespace game.ui.Rank
{
    /// <summary>
    /// Child indices 9 through 24 leave gaps for children that get no field. Each number must match
    /// the child's position in the editor's display list, so reordering children there changes
    /// which object each field receives.
    /// </summary>
    public class UI_YesterdayRankView : GComponent
    {
        public GButton m_closeBtn;
        public GButton m_worshipBtn;
        public GImage m_worshipRed;
        public GList m_heroRankList;
        public GRichTextField m_yesterdayAwardText;
        public GList m_earningsDescribeList;
        public GLoader m_awardIcon;
        /// <summary>
        /// UIObjectFactory looks up extensions by this address. It must equal the item's URL inside
        /// the package, or a registered factory will not apply.
        /// </summary>
        public const string URL = "ui://9g77evkcj4vw1v";

        public static UI_YesterdayRankView CreateInstance()
        {
            // Builds the item from the package name and component name, not from URL. The result
            // is this subclass only when an extension for URL has been registered beforehand.
            return FairyILRObject.Cast<UI_YesterdayRankView>(UIPackage.CreateObject("Rank", "YesterdayRankView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call has to come first, because it creates the children from the XML that
            // the GetChildAt calls below read by index.
            base.ConstructFromXML(xml);

            // Indices 9 through 12 take the close button, the worship button, its marker image and
            // the hero list. The next bound child is at 17, and the last two fields sit at 23 and
            // 24.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
            m_worshipBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
            m_worshipRed = FairyILRObject.Cast<GImage>(GetChildAt(11));
            m_heroRankList = FairyILRObject.Cast<GList>(GetChildAt(12));
            m_yesterdayAwardText = FairyILRObject.Cast<GRichTextField>(GetChildAt(17));
            m_earningsDescribeList = FairyILRObject.Cast<GList>(GetChildAt(23));
            m_awardIcon = FairyILRObject.Cast<GLoader>(GetChildAt(24));
        }
    }
}

namespace game.ui.PropBoxPre
{
    /// <summary>
    /// Registers factories for the two PropBoxPre components shown below, so that instances created
    /// from the package are built as those classes.
    /// </summary>
    public class PropBoxPreBinder
    {
        public static void BindAll()
        {
            // The lambda runs once per object the package creates. It returns a fresh instance
            // passed through FairyILRObject.Collect, so no instance is shared between uses.
            UIObjectFactory.SetPackageItemExtension(UI_PropBoxPreView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PropBoxPreView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PropPreItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PropPreItem());
            });
        }
    }
}

namespace game.ui.PropBoxPre
{
    /// <summary>
    /// Uses the same child layout as UI_PrayBoxShow. Both bind a button at 1, text at 4, an image
    /// at 6, a list at 7 and text at 8.
    /// </summary>
    public class UI_PropBoxPreView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_itemBoxName;
        public GImage m_AAAA;
        public GList m_propLIst;
        public GTextField m_itemBoxDiscribe;
        public const string URL = "ui://5xsrlrf1p1950";

        public static UI_PropBoxPreView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PropBoxPreView>(UIPackage.CreateObject("PropBoxPre", "PropBoxPreView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_itemBoxName = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_AAAA = FairyILRObject.Cast<GImage>(GetChildAt(6));
            // The list at index 7 is held as a plain GList. Building and filling its items happens
            // outside this class.
            m_propLIst = FairyILRObject.Cast<GList>(GetChildAt(7));
            m_itemBoxDiscribe = FairyILRObject.Cast<GTextField>(GetChildAt(8));
        }
    }
}

namespace game.ui.PropBoxPre
{
    /// <summary>
    /// Binds only two children. The icon is kept as a generic GComponent, so any subclass-specific
    /// members are not reachable through this field.
    /// </summary>
    public class UI_PropPreItem : GComponent
    {
        public GComponent m_ItemIcon;
        public GTextField m_propName;
        public const string URL = "ui://5xsrlrf1p1951";

        public static UI_PropPreItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_PropPreItem>(UIPackage.CreateObject("PropBoxPre", "PropPreItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ItemIcon = FairyILRObject.Cast<GComponent>(GetChildAt(1));
            m_propName = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }
    }
}

namespace game.ui.Pray
{
    /// <summary>
    /// Registers twelve Pray extensions. Each is keyed by its own URL, so the order of registration
    /// does not change the result, but all of them must be in place before the Pray package builds
    /// any of these items.
    /// </summary>
    public class PrayBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_Rulecontext.URL, () =>
            {
                return FairyILRObject.Collect(new UI_Rulecontext());
            });
            UIObjectFactory.SetPackageItemExtension(UI_OnePrayBtn.URL, () =>
            {
                return FairyILRObject.Collect(new UI_OnePrayBtn());
            });
            UIObjectFactory.SetPackageItemExtension(UI_TenPrayBtn.URL, () =>
            {
                return FairyILRObject.Collect(new UI_TenPrayBtn());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PrayBoxAward.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PrayBoxAward());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PrayUpView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PrayUpView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PrayBuyItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PrayBuyItem());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PrayBuyView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PrayBuyView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PrayView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PrayView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_prayValueBox.URL, () =>
            {
                return FairyILRObject.Collect(new UI_prayValueBox());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PrayRule.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PrayRule());
            });
            UIObjectFactory.SetPackageItemExtension(UI_PrayBoxShow.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PrayBoxShow());
            });
            // Without this registration, the matching items would be created as base components,
            // and casts to their subclasses would be handed the wrong type.
            UIObjectFactory.SetPackageItemExtension(UI_battleArrayHero.URL, () =>
            {
                return FairyILRObject.Collect(new UI_battleArrayHero());
            });
        }
    }
}

namespace game.ui.Pray
{
    /// <summary>
    /// Derives from GButton rather than GComponent, so click and state handling come from the base
    /// class. Only the text at 1 and the loader at 3 are bound here.
    /// </summary>
    public class UI_OnePrayBtn : GButton
    {
        public GTextField m_num;
        public GLoader m_Icon;
        public const string URL = "ui://ovaul24rhi8c2j";

        public static UI_OnePrayBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_OnePrayBtn>(UIPackage.CreateObject("Pray", "OnePrayBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_Icon = FairyILRObject.Cast<GLoader>(GetChildAt(3));
        }
    }
}

namespace game.ui.Pray
{
    public class UI_PrayBoxAward : GComponent
    {
        /// <summary>
        /// Controllers are indexed separately from children. Index 0 here is the first controller
        /// of this component, not child 0.
        /// </summary>
        public Controller m_c_state;
        public GComponent m_award;
        public const string URL = "ui://ovaul24rhi8c2t";

        public static UI_PrayBoxAward CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrayBoxAward>(UIPackage.CreateObject("Pray", "PrayBoxAward"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // This reads the controller list, which is separate from GetChildAt, so adding a child
            // in the editor does not move this index.
            m_c_state = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_award = FairyILRObject.Cast<GComponent>(GetChildAt(1));
        }
    }
}

namespace game.ui.Pray
{
    public class UI_PrayBoxShow : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_itemBoxName;
        public GImage m_AAAA;
        public GList m_itemList;
        public GTextField m_itemBoxDiscribe;
        public const string URL = "ui://ovaul24rqif0c";

        public static UI_PrayBoxShow CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrayBoxShow>(UIPackage.CreateObject("Pray", "PrayBoxShow"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_itemBoxName = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_AAAA = FairyILRObject.Cast<GImage>(GetChildAt(6));
            m_itemList = FairyILRObject.Cast<GList>(GetChildAt(7));
            m_itemBoxDiscribe = FairyILRObject.Cast<GTextField>(GetChildAt(8));
        }
    }
}

namespace game.ui.Pray
{
    /// <summary>
    /// Child 1 and child 3 are not bound. The buy button at 2 and the cost fields at 4 and 5 are
    /// stored separately from the icon at 0.
    /// </summary>
    public class UI_PrayBuyItem : GComponent
    {
        public GLoader m_icon;
        public GButton m_buyBtn;
        public GLoader m_costIcon;
        public GTextField m_costNum;
        public GTextField m_itemNumLable;
        public const string URL = "ui://ovaul24rp0ok3m";

        public static UI_PrayBuyItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrayBuyItem>(UIPackage.CreateObject("Pray", "PrayBuyItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_buyBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
            m_costIcon = FairyILRObject.Cast<GLoader>(GetChildAt(4));
            m_costNum = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_itemNumLable = FairyILRObject.Cast<GTextField>(GetChildAt(6));
        }
    }
}

namespace game.ui.Pray
{
    public class UI_PrayBuyView : GComponent
    {
        public GList m_buyItemList;
        /// <summary>
        /// Held but never played here. Callers start it when needed.
        /// </summary>
        public Transition m_prayEffect;
        public const string URL = "ui://ovaul24rp0ok3p";

        public static UI_PrayBuyView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrayBuyView>(UIPackage.CreateObject("Pray", "PrayBuyView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_buyItemList = FairyILRObject.Cast<GList>(GetChildAt(8));
            // Transitions have their own list, like controllers, so index 0 is this component's
            // first transition.
            m_prayEffect = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
        }
    }
}

namespace game.ui.Pray
{
    public class UI_PrayRule : GComponent
    {
        public GButton m_closeBtn;
        /// <summary>
        /// Typed as UI_Rulecontext, not GComponent. This works only because PrayBinder registers a
        /// factory for that URL, so child 6 is built as that subclass while the package constructs
        /// this view.
        /// </summary>
        public UI_Rulecontext m_ruleText;
        public const string URL = "ui://ovaul24rqif0a";

        public static UI_PrayRule CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrayRule>(UIPackage.CreateObject("Pray", "PrayRule"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            // If the UI_Rulecontext extension is not registered before this view is created, child
            // 6 is a plain component when this cast runs.
            m_ruleText = FairyILRObject.Cast<UI_Rulecontext>(GetChildAt(6));
        }
    }
}

namespace game.ui.Pray
{
    /// <summary>
    /// Binds three sets of currency widgets: background, number, icon and add button. The numeric
    /// suffixes do not follow child order.
    /// </summary>
    public class UI_PrayUpView : GComponent
    {
        public GLoader m_currencyBg1;
        public GLoader m_currencyBg3;
        public GLoader m_currencyBg2;
        public GTextField m_currencyNum2;
        public GTextField m_currencyNum3;
        public GTextField m_currencyNum1;
        public GLoader m_currencyIcon2;
        public GLoader m_currencyIcon1;
        public GLoader m_currencyIcon3;
        public GButton m_addBtn1;
        public GButton m_addBtn3;
        public GButton m_addBtn2;
        public const string URL = "ui://ovaul24rhi8c2z";

        public static UI_PrayUpView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrayUpView>(UIPackage.CreateObject("Pray", "PrayUpView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 2 map to backgrounds 1, 3 and 2. Children 3 to 5 map to numbers 2, 3
            // and 1, and children 6 to 8 map to icons 2, 1 and 3. Reading m_currencyBg2 therefore
            // gives child 2, while m_currencyNum2 gives child 3.
            m_currencyBg1 = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_currencyBg3 = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_currencyBg2 = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_currencyNum2 = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_currencyNum3 = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_currencyNum1 = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_currencyIcon2 = FairyILRObject.Cast<GLoader>(GetChildAt(6));
            m_currencyIcon1 = FairyILRObject.Cast<GLoader>(GetChildAt(7));
            m_currencyIcon3 = FairyILRObject.Cast<GLoader>(GetChildAt(8));
            // Children 9 to 11 map to add buttons 1, 3 and 2. For example, m_addBtn3 is child 10,
            // so code must go by field name, not by assuming suffix order matches index order.
            m_addBtn1 = FairyILRObject.Cast<GButton>(GetChildAt(9));
            m_addBtn3 = FairyILRObject.Cast<GButton>(GetChildAt(10));
            m_addBtn2 = FairyILRObject.Cast<GButton>(GetChildAt(11));
        }
    }
}
