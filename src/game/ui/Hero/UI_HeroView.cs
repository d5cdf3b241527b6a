/*
 * Typed wrapper for the main hero screen. It holds an empty-state controller, the nested
 * UI_HeroContent panel, a container list, and buttons for fetter, show hero, replace and talent.
 * It also has three movie clips for reincarnation, level-up and awakening, plus labels and loaders
 * for the hero name, skill, fight power and type icons. All fields are bound once by index after
 * the base class builds the display tree.
 */
namespace game.ui.Hero
{
    public class UI_HeroView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_isEmpty;
        public UI_HeroContent m_heroModule;
        public FairyGUI.GList m_container;
        public FairyGUI.GButton m_fetterBtn;
        public FairyGUI.GButton m_showHeroBtn;
        public FairyGUI.GImage m_fetterRed;
        public FairyGUI.GButton m_heroHead;
        public FairyGUI.GMovieClip m_reincarnatedClip;
        public FairyGUI.GMovieClip m_levelUpClip;
        public FairyGUI.GMovieClip m_awakenClip;
        public FairyGUI.GLoader m_heroSkillFrame;
        public FairyGUI.GTextField m_heroSkillName;
        public FairyGUI.GTextField m_heroName;
        public FairyGUI.GTextField m_totalFightPower;
        public FairyGUI.GButton m_replaceBtn;
        public FairyGUI.GButton m_talentBtn;
        public FairyGUI.GImage m_talentPoint;
        public FairyGUI.GLoader m_damageType;
        public FairyGUI.GLoader m_jobType;
        public FairyGUI.GLoader m_campType;
        public FairyGUI.GGroup m_baseInfo;
        public FairyGUI.GGroup m_heroBagTip;
        public const string URL = "ui://rqy0qbcgux080";

        public static UI_HeroView CreateInstance()
        {
            return (UI_HeroView)FairyGUI.UIPackage.CreateObject("Hero", "HeroView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isEmpty = GetControllerAt(0);
            // Child 1 must be registered as UI_HeroContent. That child is built during the base
            // call, so its own fields are already filled when this line runs.
            m_heroModule = (UI_HeroContent)GetChildAt(1);
            // Children 0, 2 to 4, 6, 10, 17 and 27 to 29 have no fields. The indices in this
            // method must follow any reordering in the package.
            m_container = (FairyGUI.GList)GetChildAt(5);
            m_fetterBtn = (FairyGUI.GButton)GetChildAt(7);
            m_showHeroBtn = (FairyGUI.GButton)GetChildAt(8);
            m_fetterRed = (FairyGUI.GImage)GetChildAt(9);
            m_heroHead = (FairyGUI.GButton)GetChildAt(11);
            m_reincarnatedClip = (FairyGUI.GMovieClip)GetChildAt(12);
            m_levelUpClip = (FairyGUI.GMovieClip)GetChildAt(13);
            m_awakenClip = (FairyGUI.GMovieClip)GetChildAt(14);
            m_heroSkillFrame = (FairyGUI.GLoader)GetChildAt(15);
            m_heroSkillName = (FairyGUI.GTextField)GetChildAt(16);
            m_heroName = (FairyGUI.GTextField)GetChildAt(18);
            m_totalFightPower = (FairyGUI.GTextField)GetChildAt(19);
            m_replaceBtn = (FairyGUI.GButton)GetChildAt(20);
            m_talentBtn = (FairyGUI.GButton)GetChildAt(21);
            m_talentPoint = (FairyGUI.GImage)GetChildAt(22);
            m_damageType = (FairyGUI.GLoader)GetChildAt(23);
            m_jobType = (FairyGUI.GLoader)GetChildAt(24);
            m_campType = (FairyGUI.GLoader)GetChildAt(25);
            m_baseInfo = (FairyGUI.GGroup)GetChildAt(26);
            m_heroBagTip = (FairyGUI.GGroup)GetChildAt(30);
        }
    }
}
