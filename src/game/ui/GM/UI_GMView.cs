/*
 * Small GM component holding a single button at child position 0, created from the GM package's
 * GMView item. Like the other generated views, each method first defers to its static hotfix
 * delegate when one is set.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.GM
{
    public class UI_GMView : GComponent
    {
        public GButton m_gmBtn;
        public const string URL = "ui://16du06y3jqyh0";
        private static XLua.__XLua_Gen_Delegate1278 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_GMView CreateInstance()
        {
            
if (__Hotfix0_CreateInstance != null)
{
    return __Hotfix0_CreateInstance.Invoke();
}
return FairyILRObject.Cast<UI_GMView>(UIPackage.CreateObject("GM", "GMView"));
        }

        public override void ConstructFromXML(XML xml)
        {
        if (__Hotfix0_ConstructFromXML != null)
{
    __Hotfix0_ConstructFromXML.Invoke(this, xml);
    return;
}
base.ConstructFromXML(xml);

            // Index 0 is the first child, so this button must stay first in the package's child
            // order.
            m_gmBtn = FairyILRObject.Cast<GButton>(GetChildAt(0));
        }

        public UI_GMView()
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
