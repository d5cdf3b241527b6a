/*
 * Holds the checkpoint-list popup's FairyGUI component classes and the binder that maps their
 * package URLs to them. BindAll must run before any of these objects is created. UIPackage then
 * builds each URL as the matching subclass and calls ConstructFromXML, and each override caches
 * child references by index. The popup view holds a list, and each checkpoint row holds five hero
 * slots. Those slots are typed UI_HeroItem only because UI_HeroItem's URL is registered by the
 * same binder.
 */
using FairyGUI;

namespace game.ui.CheckpointListPopup
{
    public class CheckpointListPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_CheckpointListPopupView.URL, () => { return new UI_CheckpointListPopupView(); });
            UIObjectFactory.SetPackageItemExtension(UI_CheckpointItem.URL, () => { return new UI_CheckpointItem(); });
            UIObjectFactory.SetPackageItemExtension(UI_HeroItem.URL, () => { return new UI_HeroItem(); });
        }
    }
}

namespace game.ui.CheckpointListPopup
{
    public class UI_CheckpointItem : GComponent
    {
        public Controller m_type;
        public GButton m_goBtn;
        public UI_HeroItem m_hero0;
        public UI_HeroItem m_hero1;
        public UI_HeroItem m_hero2;
        public UI_HeroItem m_hero3;
        public UI_HeroItem m_hero4;
        public GButton m_passInfoBtn;
        public GTextField m_num;
        public GTextField m_suggestFightPower;
        public const string URL = "ui://fh6b8zuciptl4";

        /// <summary>
        /// The cast succeeds only if BindAll has registered this URL first; otherwise CreateObject
        /// yields a plain GComponent and the cast throws.
        /// </summary>
        public static UI_CheckpointItem CreateInstance()
        {
            return (UI_CheckpointItem)UIPackage.CreateObject("CheckpointListPopup", "CheckpointItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices follow the child order in the package layout, and children 0 to 4 are not
            // exposed, so reordering the layout breaks these casts.
            m_type = (Controller)GetControllerAt(0);
            m_goBtn = (GButton)GetChildAt(5);
            m_hero0 = (UI_HeroItem)GetChildAt(6);
            m_hero1 = (UI_HeroItem)GetChildAt(7);
            m_hero2 = (UI_HeroItem)GetChildAt(8);
            m_hero3 = (UI_HeroItem)GetChildAt(9);
            m_hero4 = (UI_HeroItem)GetChildAt(10);
            m_passInfoBtn = (GButton)GetChildAt(11);
            m_num = (GTextField)GetChildAt(12);
            m_suggestFightPower = (GTextField)GetChildAt(13);
        }
    }
}

namespace game.ui.CheckpointListPopup
{
    public class UI_CheckpointListPopupView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_title;
        public GList m_list;
        public const string URL = "ui://fh6b8zuchvyy0";

        public static UI_CheckpointListPopupView CreateInstance()
        {
            return (UI_CheckpointListPopupView)UIPackage.CreateObject("CheckpointListPopup", "CheckpointListPopupView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only the last three children, 6 to 8, are bound; the first six stay reachable only
            // through GetChildAt.
            m_closeBtn = (GButton)GetChildAt(6);
            m_title = (GTextField)GetChildAt(7);
            m_list = (GList)GetChildAt(8);
        }
    }
}

namespace game.ui.CheckpointListPopup
{
    /// <summary>
    /// Instances fill the five hero fields of each checkpoint row; the avatar button and boss flag
    /// image are the first two children.
    /// </summary>
    public class UI_HeroItem : GComponent
    {
        public GButton m_avatar;
        public GImage m_bossFlag;
        public const string URL = "ui://fh6b8zuciptl58";

        public static UI_HeroItem CreateInstance()
        {
            return (UI_HeroItem)UIPackage.CreateObject("CheckpointListPopup", "HeroItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_avatar = (GButton)GetChildAt(0);
            m_bossFlag = (GImage)GetChildAt(1);
        }
    }
}
