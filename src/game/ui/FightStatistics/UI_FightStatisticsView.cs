/*
 * Wraps the FightStatisticsView component of the FightStatistics package. CreateInstance builds it
 * from the package, and FairyGUI then calls ConstructFromXML. That method lets the base class
 * build the children, then caches one controller and seven children into fields. Each step first
 * checks a static hotfix delegate and runs that instead when one is set.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.FightStatistics
{
    public class UI_FightStatisticsView : GComponent
    {
        public Controller m_haveMore;
        public GButton m_closeBtn;
        public GTextField m_title;
        public GButton m_replyBtn;
        /// <summary>
        /// Both army panels are cast to UI_StatisticalUnit, so FightStatisticsBinder.BindAll must
        /// have registered that class before this view is built.
        /// </summary>
        public UI_StatisticalUnit m_army0;
        public UI_StatisticalUnit m_army1;
        public GButton m_nextBtn;
        public GButton m_lastBtn;
        public const string URL = "ui://kbpt6345mi671";
        private static XLua.__XLua_Gen_Delegate1283 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_FightStatisticsView CreateInstance()
        {
            
if (__Hotfix0_CreateInstance != null)
{
    return __Hotfix0_CreateInstance.Invoke();
}
return FairyILRObject.Cast<UI_FightStatisticsView>(UIPackage.CreateObject("FightStatistics", "FightStatisticsView"));
        }

        public override void ConstructFromXML(XML xml)
        {
        // A set hook replaces the whole method, so base.ConstructFromXML and every field lookup
        // below are skipped too.
        if (__Hotfix0_ConstructFromXML != null)
{
    __Hotfix0_ConstructFromXML.Invoke(this, xml);
    return;
}
base.ConstructFromXML(xml);

            // Children are fetched by position, so positions 0, 2, 3 and 5 are not kept, and
            // reordering children in the package shifts these lookups.
            m_haveMore = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_replyBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_army0 = FairyILRObject.Cast<UI_StatisticalUnit>(GetChildAt(7));
            m_army1 = FairyILRObject.Cast<UI_StatisticalUnit>(GetChildAt(8));
            m_nextBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
            m_lastBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
        }

        public UI_FightStatisticsView()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor.Invoke(this);
            }
        }

        private void BaseConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
