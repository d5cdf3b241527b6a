/*
 * Binds the NewHeroManual HeroManualTipsView panel to two controllers and 25 child fields. These
 * cover the hero portrait and stats, an attribute list, a debris progress bar with item and use
 * button, skill details, an experience bar, and camp and job info. They also include a tips group
 * with its button and a mask graph. All are set by fixed child index inside ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.NewHeroManual
{
    public class UI_HeroManualTipsView : GComponent
    {
        public Controller m_isGetHero;
        public Controller m_isShowTips;
        public GLoader m_icon;
        public GLoader m_frame;
        public GTextField m_heroName;
        public GList m_starList;
        public GTextField m_fightPower;
        public GTextField m_heroLv;
        public GList m_attrList;
        public GTextField m_needText;
        public GProgressBar m_debrisBar;
        public GComponent m_itemIcon;
        public GTextField m_itemName;
        public GTextField m_expendText;
        public GButton m_useBtn;
        public GButton m_skillBtn;
        public GTextField m_skillName;
        public GTextField m_skillDescribe;
        public GProgressBar m_expBar;
        public GTextField m_expText;
        public GLoader m_skillIcon;
        public GLoader m_campIcon;
        public GTextField m_jobName;
        public GTextField m_jobType;
        public GGroup m_tips;
        public GButton m_tipsBtn;
        public GGraph m_mask;
        public const string URL = "ui://iwj7tqndxa58r";

        public static UI_HeroManualTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroManualTipsView>(FairyGUI.UIPackage.CreateObject("NewHeroManual", "HeroManualTipsView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // Has to come first; before it runs, the component has no children for GetChildAt to
            // return.
            base.ConstructFromXML(xml);

            m_isGetHero = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            m_isShowTips = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(1));
            // Children 0 to 6 carry no field, so the first binding is child 7. The layout's child
            // order is the contract here, and moving any child shifts these casts.
            m_icon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(7));
            m_frame = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(8));
            m_heroName = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(9));
            m_starList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(10));
            m_fightPower = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(11));
            m_heroLv = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(12));
            // Children 13 and 14 are passed over, as are 22, 26, 33, 34 and 37 below; they sit in
            // the layout but get no field.
            m_attrList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(15));
            m_needText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(16));
            m_debrisBar = FairyILRObject.Cast<FairyGUI.GProgressBar>(GetChildAt(17));
            m_itemIcon = FairyILRObject.Cast<FairyGUI.GComponent>(GetChildAt(18));
            m_itemName = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(19));
            m_expendText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(20));
            m_useBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(21));
            m_skillBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(23));
            m_skillName = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(24));
            m_skillDescribe = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(25));
            m_expBar = FairyILRObject.Cast<FairyGUI.GProgressBar>(GetChildAt(27));
            m_expText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(28));
            m_skillIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(29));
            m_campIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(30));
            m_jobName = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(31));
            m_jobType = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(32));
            // A GGroup is cast like any other child, because it occupies a slot in the same index
            // sequence as the elements it groups.
            m_tips = FairyILRObject.Cast<FairyGUI.GGroup>(GetChildAt(35));
            m_tipsBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(36));
            // This is the highest index bound, so the component needs at least 39 children or
            // GetChildAt throws.
            m_mask = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(38));
        }
    }
}
