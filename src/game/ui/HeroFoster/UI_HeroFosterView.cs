/*
 * Binds the HeroFosterView layout to typed fields once FairyGUI has constructed the component:
 * three controllers by controller index and most children by display-list index. The nested
 * star-up and awaken panels are cast to their own subclasses. That only works when
 * HeroFosterBinder.BindAll has registered those types before this view is created. CreateInstance
 * builds the view from the HeroFoster package by name, while the binder uses the URL constant to
 * route creation to this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using game.ui.HeroFoster;

namespace game.ui.HeroFoster
{
    public class UI_HeroFosterView : GComponent
    {
        /// <summary>
        /// Controllers are indexed separately from children, so controller position 0 has no
        /// relation to child 0.
        /// </summary>
        public Controller m_isStarUp;
        public Controller m_isShowTips;
        public Controller m_rank;
        public GButton m_levelUpBtn;
        public GImage m_addLvBg;
        public GButton m_fillUpBtn;
        public GList m_expendList;
        public GButton m_emptyBtn;
        public GTextField m_expendGoldText;
        public GLoader m_heroIcon;
        public GLoader m_frame;
        public GTextField m_heroName;
        public GList m_heroStarList;
        public GTextField m_heroLv;
        public GProgressBar m_previewBar;
        public GProgressBar m_currentExpBar;
        public GLoader m_jobIcon;
        public GProgressBar m_favorabilityBar;
        public GList m_attrList;
        public GTextField m_addLvText;
        public UI_HeroStarUp m_heroStarUp;
        public GButton m_heroInfoBtn;
        public GButton m_talentBtn;
        public GButton m_heroFosterBtn;
        public GButton m_closeBtn;
        public GTextField m_expText;
        public UI_Awaken m_awaken;
        public GTextField m_favorabilityLv;
        public GButton m_intimacyBtn;
        public GButton m_skillBtn;
        public GButton m_lastBtn;
        public GButton m_nextBtn;
        public GTextField m_jobName;
        public GTextField m_jobType;
        public GButton m_tipsBtn;
        public GGraph m_mask;
        public GTextField m_rankText;
        public GImage m_FosterRed;
        public const string URL = "ui://igdvez7kx7aqb";

        public static UI_HeroFosterView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroFosterView>(UIPackage.CreateObject("HeroFoster", "HeroFosterView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // Base construction creates the children and controllers from the layout. Every
            // GetChildAt and GetControllerAt below depends on it having run first.
            base.ConstructFromXML(xml);

            m_isStarUp = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_isShowTips = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            m_rank = FairyILRObject.Cast<Controller>(GetControllerAt(2));
            // Indices follow the layout's display order. Children 0 to 2 and others such as 5, 19,
            // 27 and 30 get no field. Reordering children in the editor without updating these
            // indices binds the wrong objects.
            m_levelUpBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            m_addLvBg = FairyILRObject.Cast<GImage>(GetChildAt(4));
            m_fillUpBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_expendList = FairyILRObject.Cast<GList>(GetChildAt(7));
            m_emptyBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_expendGoldText = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            m_heroIcon = FairyILRObject.Cast<GLoader>(GetChildAt(10));
            m_frame = FairyILRObject.Cast<GLoader>(GetChildAt(11));
            m_heroName = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_heroStarList = FairyILRObject.Cast<GList>(GetChildAt(13));
            m_heroLv = FairyILRObject.Cast<GTextField>(GetChildAt(14));
            m_previewBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(15));
            m_currentExpBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(16));
            m_jobIcon = FairyILRObject.Cast<GLoader>(GetChildAt(17));
            m_favorabilityBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(18));
            m_attrList = FairyILRObject.Cast<GList>(GetChildAt(20));
            m_addLvText = FairyILRObject.Cast<GTextField>(GetChildAt(21));
            // Child 22 is created as a UI_HeroStarUp only if its URL was registered through
            // UIObjectFactory before this view was built.
            m_heroStarUp = FairyILRObject.Cast<UI_HeroStarUp>(GetChildAt(22));
            m_heroInfoBtn = FairyILRObject.Cast<GButton>(GetChildAt(23));
            m_talentBtn = FairyILRObject.Cast<GButton>(GetChildAt(24));
            m_heroFosterBtn = FairyILRObject.Cast<GButton>(GetChildAt(25));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(26));
            m_expText = FairyILRObject.Cast<GTextField>(GetChildAt(28));
            // The same rule applies as for child 22: UI_Awaken must already be registered, so that
            // its own ConstructFromXML has bound its list and button by the time this line runs.
            m_awaken = FairyILRObject.Cast<UI_Awaken>(GetChildAt(29));
            m_favorabilityLv = FairyILRObject.Cast<GTextField>(GetChildAt(31));
            m_intimacyBtn = FairyILRObject.Cast<GButton>(GetChildAt(32));
            m_skillBtn = FairyILRObject.Cast<GButton>(GetChildAt(33));
            m_lastBtn = FairyILRObject.Cast<GButton>(GetChildAt(34));
            m_nextBtn = FairyILRObject.Cast<GButton>(GetChildAt(35));
            m_jobName = FairyILRObject.Cast<GTextField>(GetChildAt(36));
            m_jobType = FairyILRObject.Cast<GTextField>(GetChildAt(37));
            m_tipsBtn = FairyILRObject.Cast<GButton>(GetChildAt(38));
            // Indices jump from 41 to 48 and then to 50. The unbound children between them are
            // still in the layout but cannot be reached through fields.
            m_mask = FairyILRObject.Cast<GGraph>(GetChildAt(41));
            m_rankText = FairyILRObject.Cast<GTextField>(GetChildAt(48));
            m_FosterRed = FairyILRObject.Cast<GImage>(GetChildAt(50));
        }
    }
}
