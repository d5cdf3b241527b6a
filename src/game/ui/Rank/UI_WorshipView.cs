/*
 * Binds the worship screen: a free column and an advanced column, each with an item list, a
 * worship button, a red mark and a remaining-count text. It also binds a currency cost, today's
 * and yesterday's jackpot texts, and rule, yesterday-rank and earnings buttons.
 * UIPackage.CreateObject builds the screen and calls ConstructFromXML, which reads every field by
 * child position. Each member gives way to its static XLua hotfix delegate when one is assigned.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_WorshipView : GComponent
    {
        public GButton m_closeBtn;
        public GList m_freeItemList;
        public GButton m_freeWorshipBtn;
        public GImage m_freeRed;
        public GTextField m_residueCountLeft;
        public GList m_advancedItemList;
        public GButton m_advancedWorshipBtn;
        public GImage m_advancedRed;
        public GTextField m_residueCountRight;
        public GLoader m_expendCurrencyIcon;
        public GTextField m_expendCurrencyNum;
        public GRichTextField m_todayJackpotText;
        public GButton m_ruleBtn;
        public GRichTextField m_yesterdayJackpotText;
        public GButton m_yesterdayRankBtn;
        public GButton m_getEarningsBtn;
        public GImage m_getEarningsRed;
        public const string URL = "ui://9g77evkcj4vw1o";

        /// <summary>
        /// These slots are null until assigned; each method checks its own slot on every call.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1045 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_WorshipView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1045 luaFunction = UI_WorshipView.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_WorshipView>(UIPackage.CreateObject("Rank", "WorshipView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_WorshipView.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                // Child 0 is unbound; the close button is child 1, and all later lookups depend on
                // the package's child order.
                this.m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(1));
                // Positions 2 to 9 are skipped; the free column's list, button, red mark and count
                // are consecutive children 10 to 13.
                this.m_freeItemList = FairyILRObject.Cast<GList>(this.GetChildAt(10));
                this.m_freeWorshipBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(11));
                this.m_freeRed = FairyILRObject.Cast<GImage>(this.GetChildAt(12));
                this.m_residueCountLeft = FairyILRObject.Cast<GTextField>(this.GetChildAt(13));
                // Positions 14 to 17 are skipped; the advanced column mirrors the free one at 18
                // to 21, followed by the cost icon and number at 22 and 23.
                this.m_advancedItemList = FairyILRObject.Cast<GList>(this.GetChildAt(18));
                this.m_advancedWorshipBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(19));
                this.m_advancedRed = FairyILRObject.Cast<GImage>(this.GetChildAt(20));
                this.m_residueCountRight = FairyILRObject.Cast<GTextField>(this.GetChildAt(21));
                this.m_expendCurrencyIcon = FairyILRObject.Cast<GLoader>(this.GetChildAt(22));
                this.m_expendCurrencyNum = FairyILRObject.Cast<GTextField>(this.GetChildAt(23));
                // Positions 24 to 27 and 29 are skipped; the remaining children run from 30 to 34.
                this.m_todayJackpotText = FairyILRObject.Cast<GRichTextField>(this.GetChildAt(28));
                this.m_ruleBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(30));
                this.m_yesterdayJackpotText = FairyILRObject.Cast<GRichTextField>(this.GetChildAt(31));
                this.m_yesterdayRankBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(32));
                this.m_getEarningsBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(33));
                this.m_getEarningsRed = FairyILRObject.Cast<GImage>(this.GetChildAt(34));
            }
        }

        /// <summary>
        /// When no hotfix is set, the fields stay null until ConstructFromXML has run.
        /// </summary>
        public UI_WorshipView()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_WorshipView._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
