/*
 * Binds the HeroIntimacyView layout to typed fields after FairyGUI constructs it: two controllers
 * by controller index and most children by display-list index. Unlike the foster view, every child
 * here is cast to a stock FairyGUI type, so binding does not depend on any custom subclass being
 * registered first. CreateInstance builds the view from the HeroIntimacy package by name. The URL
 * constant is the key for routing factory creation to this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using game.ui.HeroIntimacy;

namespace game.ui.HeroIntimacy
{
    public class UI_HeroIntimacyView : GComponent
    {
        /// <summary>
        /// The two controllers are looked up by their own index, separately from the children.
        /// Swapping their order in the editor would swap these two fields.
        /// </summary>
        public Controller m_c1;
        public Controller m_rank;
        public GLoader m_heroIcon;
        public GLoader m_frame;
        public GTextField m_heroName;
        public GList m_heroStarList;
        public GTextField m_intimacyTipsText;
        public GProgressBar m_previewBar;
        public GProgressBar m_intimacyBar;
        public GProgressBar m_intimacyBar2;
        public GTextField m_intimacyLv;
        public GList m_intimacyList;
        public GComponent m_itemIcon;
        public GTextField m_itemName;
        public GTextField m_expendNum;
        public GButton m_buyBtn;
        public GButton m_fillUpBtn;
        public GButton m_emptyBtn;
        public GButton m_closeBtn;
        public GSlider m_expendSlider;
        public GButton m_addBtn;
        public GButton m_subBtn;
        public GButton m_heroInfoBtn;
        public GButton m_heroFosterBtn;
        public GButton m_talentBtn;
        public GButton m_intimacyBtn;
        public GButton m_lastBtn;
        public GButton m_nextBtn;
        public GTextField m_jobName;
        public GTextField m_jobType;
        public GLoader m_jobIcon;
        public GTextField m_rankText;
        public GList m_intimacyImgList;
        public GComponent m_intimacyEffect;
        public GImage m_FosterRed;
        public GTextField m_progressText;
        public GButton m_skillBtn;
        public const string URL = "ui://w6fk92f0t3fr0";

        public static UI_HeroIntimacyView CreateInstance()
        {
            // The result is a UI_HeroIntimacyView only when the factory has this class registered
            // for the item's URL. Otherwise the cast receives a plain component.
            return FairyILRObject.Cast<UI_HeroIntimacyView>(UIPackage.CreateObject("HeroIntimacy", "HeroIntimacyView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // This must run before the lookups, because it creates the children and controllers
            // they read by index.
            base.ConstructFromXML(xml);

            m_c1 = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_rank = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            // Children 0 and 1 get no field, so binding starts at 2. Later gaps such as 11–12, 28,
            // 31, 35–40 and 42 are also skipped.
            m_heroIcon = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_frame = FairyILRObject.Cast<GLoader>(GetChildAt(3));
            m_heroName = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_heroStarList = FairyILRObject.Cast<GList>(GetChildAt(5));
            m_intimacyTipsText = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            // Three progress bars sit at 7, 8 and 9. Which field gets which bar depends only on
            // this order, not on how the bars look.
            m_previewBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(7));
            m_intimacyBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(8));
            m_intimacyBar2 = FairyILRObject.Cast<GProgressBar>(GetChildAt(9));
            m_intimacyLv = FairyILRObject.Cast<GTextField>(GetChildAt(10));
            m_intimacyList = FairyILRObject.Cast<GList>(GetChildAt(13));
            m_itemIcon = FairyILRObject.Cast<GComponent>(GetChildAt(14));
            m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(15));
            m_expendNum = FairyILRObject.Cast<GTextField>(GetChildAt(16));
            m_buyBtn = FairyILRObject.Cast<GButton>(GetChildAt(17));
            m_fillUpBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_emptyBtn = FairyILRObject.Cast<GButton>(GetChildAt(19));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(20));
            // Child 21 is a GSlider and is a separate child from the add and sub buttons at 22 and
            // 23. Nothing in this class connects them.
            m_expendSlider = FairyILRObject.Cast<GSlider>(GetChildAt(21));
            m_addBtn = FairyILRObject.Cast<GButton>(GetChildAt(22));
            m_subBtn = FairyILRObject.Cast<GButton>(GetChildAt(23));
            m_heroInfoBtn = FairyILRObject.Cast<GButton>(GetChildAt(24));
            m_heroFosterBtn = FairyILRObject.Cast<GButton>(GetChildAt(25));
            m_talentBtn = FairyILRObject.Cast<GButton>(GetChildAt(26));
            m_intimacyBtn = FairyILRObject.Cast<GButton>(GetChildAt(27));
            m_lastBtn = FairyILRObject.Cast<GButton>(GetChildAt(29));
            m_nextBtn = FairyILRObject.Cast<GButton>(GetChildAt(30));
            m_jobName = FairyILRObject.Cast<GTextField>(GetChildAt(32));
            m_jobType = FairyILRObject.Cast<GTextField>(GetChildAt(33));
            m_jobIcon = FairyILRObject.Cast<GLoader>(GetChildAt(34));
            // The index jumps from 34 to 41 and then from 41 to 43. Reordering any of the unbound
            // children in between shifts these lookups.
            m_rankText = FairyILRObject.Cast<GTextField>(GetChildAt(41));
            m_intimacyImgList = FairyILRObject.Cast<GList>(GetChildAt(43));
            m_intimacyEffect = FairyILRObject.Cast<GComponent>(GetChildAt(44));
            m_FosterRed = FairyILRObject.Cast<GImage>(GetChildAt(45));
            m_progressText = FairyILRObject.Cast<GTextField>(GetChildAt(46));
            m_skillBtn = FairyILRObject.Cast<GButton>(GetChildAt(47));
        }
    }
}
