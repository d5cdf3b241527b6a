/*
 * Wraps the main WingUp screen. When FairyGUI builds the component it calls ConstructFromXML,
 * which binds three controllers and many children by position into typed fields. View logic then
 * switches states through the controllers and fills the texts, the progress bar and the three
 * lists. Until construction finishes every field is still null, so the fields are usable only on
 * an instance made by CreateInstance or by the package.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;

namespace game.ui.WingUp
{
    public class UI_WingUpView : GComponent
    {
        /// <summary>
        /// The controllers are bound by indices 0 to 2, which are counted separately from the child
        /// indices used by the other fields.
        /// </summary>
        public Controller m_type;
        public Controller m_isBreakthrough;
        public Controller m_textType;
        public GButton m_closeBtn;
        public GTextField m_quality;
        public GTextField m_fightNum;
        public GButton m_ruleBtn;
        public GButton m_showBtn;
        public GButton m_dischargeBtn;
        public GTextField m_cultureDescText;
        public GProgressBar m_scheduleBar;
        public GTextField m_currentCultureText;
        public GTextField m_title;
        /// <summary>
        /// The four addition, three base and three breakthrough attribute texts are separate fields
        /// rather than an array, so adding a row needs both a new field and a new GetChildAt line.
        /// </summary>
        public GTextField m_additionAttributeTxt0;
        public GTextField m_additionAttributeTxt1;
        public GTextField m_additionAttributeTxt2;
        public GTextField m_additionAttributeTxt3;
        public GTextField m_baseAttributeTxt0;
        public GTextField m_baseAttributeTxt1;
        public GTextField m_baseAttributeTxt2;
        public GTextField m_breakthroughValueTxt0;
        public GTextField m_breakthroughValueTxt1;
        public GTextField m_breakthroughValueTxt2;
        public GTextField m_addCultureText;
        public GButton m_cultureBtn;
        public GButton m_cultureAllBtn;
        public GButton m_breakthroughBtn;
        public GButton m_learnBtn;
        /// <summary>
        /// WingUpBinder registers the three WingUp button classes, so any list items built from
        /// their URLs come out as those classes.
        /// </summary>
        public GList m_cultivateList;
        public GList m_breakthroughList;
        public GList m_talentList;
        public GButton m_tab0;
        public GButton m_tab1;
        public GButton m_selectAll;
        public GTextField m_nextQuality;
        public GButton m_replaceBtn;
        public GTextField m_nextFightNum;
        public const string URL = "ui://s3973qsftmg60";

        /// <summary>
        /// Yields UI_WingUpView only if WingUpBinder.BindAll ran first; without the registered
        /// extension, UIPackage.CreateObject builds a plain GComponent for this item.
        /// </summary>
        public static UI_WingUpView CreateInstance()
        {
            return FairyILRObject.Cast<UI_WingUpView>(UIPackage.CreateObject("WingUp", "WingUpView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call builds the children, controllers and transitions from XML, and the
            // lookups below read them, so it has to come first.
            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_isBreakthrough = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            m_textType = FairyILRObject.Cast<Controller>(GetControllerAt(2));
            // Children 0 to 4, 14, 15, 21 to 23, 30 to 32, 38 and 45 to 47 are left unbound; the
            // indices mirror the package layout, so moving a child there silently rebinds these
            // fields.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_quality = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_fightNum = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_ruleBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_showBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
            m_dischargeBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
            m_cultureDescText = FairyILRObject.Cast<GTextField>(GetChildAt(11));
            m_scheduleBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(12));
            m_currentCultureText = FairyILRObject.Cast<GTextField>(GetChildAt(13));
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(16));
            m_additionAttributeTxt0 = FairyILRObject.Cast<GTextField>(GetChildAt(17));
            m_additionAttributeTxt1 = FairyILRObject.Cast<GTextField>(GetChildAt(18));
            m_additionAttributeTxt2 = FairyILRObject.Cast<GTextField>(GetChildAt(19));
            m_additionAttributeTxt3 = FairyILRObject.Cast<GTextField>(GetChildAt(20));
            m_baseAttributeTxt0 = FairyILRObject.Cast<GTextField>(GetChildAt(24));
            m_baseAttributeTxt1 = FairyILRObject.Cast<GTextField>(GetChildAt(25));
            m_baseAttributeTxt2 = FairyILRObject.Cast<GTextField>(GetChildAt(26));
            m_breakthroughValueTxt0 = FairyILRObject.Cast<GTextField>(GetChildAt(27));
            m_breakthroughValueTxt1 = FairyILRObject.Cast<GTextField>(GetChildAt(28));
            m_breakthroughValueTxt2 = FairyILRObject.Cast<GTextField>(GetChildAt(29));
            m_addCultureText = FairyILRObject.Cast<GTextField>(GetChildAt(33));
            m_cultureBtn = FairyILRObject.Cast<GButton>(GetChildAt(34));
            m_cultureAllBtn = FairyILRObject.Cast<GButton>(GetChildAt(35));
            m_breakthroughBtn = FairyILRObject.Cast<GButton>(GetChildAt(36));
            m_learnBtn = FairyILRObject.Cast<GButton>(GetChildAt(37));
            m_cultivateList = FairyILRObject.Cast<GList>(GetChildAt(39));
            m_breakthroughList = FairyILRObject.Cast<GList>(GetChildAt(40));
            m_talentList = FairyILRObject.Cast<GList>(GetChildAt(41));
            m_tab0 = FairyILRObject.Cast<GButton>(GetChildAt(42));
            m_tab1 = FairyILRObject.Cast<GButton>(GetChildAt(43));
            m_selectAll = FairyILRObject.Cast<GButton>(GetChildAt(44));
            m_nextQuality = FairyILRObject.Cast<GTextField>(GetChildAt(48));
            m_replaceBtn = FairyILRObject.Cast<GButton>(GetChildAt(49));
            m_nextFightNum = FairyILRObject.Cast<GTextField>(GetChildAt(50));
        }
    }
}
