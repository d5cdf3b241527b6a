/*
 * Binds the NewHero HeroFosterView screen to 26 typed fields covering buttons, lists, progress
 * bars, icon loaders and text. CreateInstance asks UIPackage for the HeroFosterView item, and
 * ConstructFromXML then maps the children by fixed index. Two children are cast to the generated
 * UI_HeroStarUp and UI_Awaken types, which carry their own bound fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.NewHero
{
    public class UI_HeroFosterView : GComponent
    {
        public Controller m_isStarUp;
        public GButton m_levelUpBtn;
        public GImage m_addLvBg;
        public GButton m_fillUpBtn;
        public GList m_expendList;
        public GButton m_emptyBtn;
        public GTextField m_expendGoldText;
        public GLoader m_heroIcon;
        public GTextField m_heroName;
        public GList m_heroStarList;
        public GTextField m_fightPower;
        public GTextField m_heroLv;
        public GProgressBar m_previewBar;
        public GProgressBar m_currentExpBar;
        public GLoader m_jobIcon;
        public GLoader m_campIcon;
        public GProgressBar m_favorabilityBar;
        public GList m_attrList;
        public GTextField m_addLvText;
        public UI_HeroStarUp m_heroStarUp;
        public GButton m_heroInfoBtn;
        public GButton m_talentBtn;
        public GButton m_closeBtn;
        public GTextField m_powerDiff;
        public GTextField m_expText;
        public UI_Awaken m_awaken;
        public const string URL = "ui://igdvez7kx7aqb";

        public static UI_HeroFosterView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroFosterView>(FairyGUI.UIPackage.CreateObject("NewHero", "HeroFosterView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // Must stay first: the children and controllers indexed below exist only after the
            // base class has built them from the package data.
            base.ConstructFromXML(xml);

            m_isStarUp = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            // Indices start at 2 because children 0 and 1 have no field, and the same holds for
            // 18, 24 and 27 further down. Binding is purely positional, so reordering children in
            // the layout shifts every cast below.
            m_levelUpBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(2));
            m_addLvBg = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(3));
            m_fillUpBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(4));
            m_expendList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(5));
            m_emptyBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(6));
            m_expendGoldText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(7));
            m_heroIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(8));
            m_heroName = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(9));
            m_heroStarList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(10));
            m_fightPower = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(11));
            m_heroLv = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(12));
            m_previewBar = FairyILRObject.Cast<FairyGUI.GProgressBar>(GetChildAt(13));
            m_currentExpBar = FairyILRObject.Cast<FairyGUI.GProgressBar>(GetChildAt(14));
            m_jobIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(15));
            m_campIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(16));
            m_favorabilityBar = FairyILRObject.Cast<FairyGUI.GProgressBar>(GetChildAt(17));
            // Index 18 is passed over, so the attribute list is child 19.
            m_attrList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(19));
            m_addLvText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(20));
            // Cast to the generated UI_HeroStarUp type, so its star-up button and item list are
            // reachable as m_heroStarUp.m_starUpBtn and m_heroStarUp.m_starUpItemList.
            m_heroStarUp = FairyILRObject.Cast<UI_HeroStarUp>(GetChildAt(21));
            m_heroInfoBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(22));
            m_talentBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(23));
            m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(25));
            m_powerDiff = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(26));
            m_expText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(28));
            // Last bound child; its list and button are reached through the UI_Awaken fields
            // m_awakenList and m_awakenBtn.
            m_awaken = FairyILRObject.Cast<UI_Awaken>(GetChildAt(29));
        }
    }
}
