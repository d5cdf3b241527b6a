/*
 * Row component of the FightStatistics package with three UI_ProgressBar bars and an avatar
 * button. After the base class builds the children, ConstructFromXML caches them from positions 0
 * to 3 in order. The bars cast to UI_ProgressBar only if FightStatisticsBinder.BindAll registered
 * that class first.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.FightStatistics
{
    public class UI_StatisticalItem : GComponent
    {
        public UI_ProgressBar m_injureBar;
        public UI_ProgressBar m_cureBar;
        public UI_ProgressBar m_attackBar;
        public GButton m_avatar;
        public const string URL = "ui://kbpt6345nq9mm";
        private static XLua.__XLua_Gen_Delegate1285 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_StatisticalItem CreateInstance()
        {
            
if (__Hotfix0_CreateInstance != null)
{
    return __Hotfix0_CreateInstance.Invoke();
}
return FairyILRObject.Cast<UI_StatisticalItem>(UIPackage.CreateObject("FightStatistics", "StatisticalItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
        // A set hook replaces the whole construction, so these four fields stay null unless the
        // hook assigns them.
        if (__Hotfix0_ConstructFromXML != null)
{
    __Hotfix0_ConstructFromXML.Invoke(this, xml);
    return;
}
base.ConstructFromXML(xml);

            m_injureBar = FairyILRObject.Cast<UI_ProgressBar>(GetChildAt(0));
            m_cureBar = FairyILRObject.Cast<UI_ProgressBar>(GetChildAt(1));
            m_attackBar = FairyILRObject.Cast<UI_ProgressBar>(GetChildAt(2));
            m_avatar = FairyILRObject.Cast<GButton>(GetChildAt(3));
        }

        /// <summary>
        /// The base constructor has already run by this point; the hotfix ctor only adds work on
        /// top of it and does not replace it.
        /// </summary>
        public UI_StatisticalItem()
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
