/*
 * Popup from the FullPackagePopup package with one text field and two buttons. CreateInstance
 * builds it through UIPackage.CreateObject, and ConstructFromXML caches the three children after
 * the base class builds them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.FullPackagePopup
{
    public class UI_FullPackagePopupView : GComponent
    {
        public GTextField m_expendText;
        public GButton m_clearBtn;
        public GButton m_closeBtn;
        public const string URL = "ui://imtak5ionw4d2a";
        private static XLua.__XLua_Gen_Delegate1282 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_FullPackagePopupView CreateInstance()
        {
            
// A set hook returns its own instance, and the package is not consulted.
if (__Hotfix0_CreateInstance != null)
{
    return __Hotfix0_CreateInstance.Invoke();
}
return FairyILRObject.Cast<UI_FullPackagePopupView>(UIPackage.CreateObject("FullPackagePopup", "FullPackagePopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {
        if (__Hotfix0_ConstructFromXML != null)
{
    __Hotfix0_ConstructFromXML.Invoke(this, xml);
    return;
}
base.ConstructFromXML(xml);

            // Children are taken by index. Positions 0 to 4 and 6 are not kept, so adding or
            // moving children before index 8 in the package shifts these lookups.
            m_expendText = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_clearBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
        }

        public UI_FullPackagePopupView()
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
