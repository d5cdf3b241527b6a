/*
 * Adds two text fields to FairyGUI's GProgressBar for the FightStatistics ProgressBar item. The
 * base class builds the bar from the package XML, and ConstructFromXML then caches the texts at
 * child positions 2 and 3. Static hotfix delegates, when set, take over creation, construction and
 * the constructor body.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.FightStatistics
{
    public class UI_ProgressBar : GProgressBar
    {
        public GTextField m_value;
        public GTextField m_num;
        public const string URL = "ui://kbpt6345kdrkj";
        private static XLua.__XLua_Gen_Delegate1284 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_ProgressBar CreateInstance()
        {
            
if (__Hotfix0_CreateInstance != null)
{
    return __Hotfix0_CreateInstance.Invoke();
}
return FairyILRObject.Cast<UI_ProgressBar>(UIPackage.CreateObject("FightStatistics", "ProgressBar"));
        }

        public override void ConstructFromXML(XML xml)
        {
        if (__Hotfix0_ConstructFromXML != null)
{
    __Hotfix0_ConstructFromXML.Invoke(this, xml);
    return;
}
base.ConstructFromXML(xml);

            // Positions 0 and 1 are not kept here. The two texts are read by index, so their order
            // in the package must stay fixed.
            m_value = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }

        public UI_ProgressBar()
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
