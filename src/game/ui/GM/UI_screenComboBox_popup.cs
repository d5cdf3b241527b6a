/*
 * Popup component from the GM package that exposes one GList, m_list, fetched from child position
 * 1 after the base class builds the layout; position 0 is not kept.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.GM
{
    public class UI_screenComboBox_popup : GComponent
    {
        public GList m_list;
        public const string URL = "ui://16du06y3puaru";
        private static XLua.__XLua_Gen_Delegate1281 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_screenComboBox_popup CreateInstance()
        {
            
// A set hook supplies the instance itself. Otherwise UIPackage.CreateObject builds the
// screenComboBox_popup item, and the cast expects this class to be registered for its URL.
if (__Hotfix0_CreateInstance != null)
{
    return __Hotfix0_CreateInstance.Invoke();
}
return FairyILRObject.Cast<UI_screenComboBox_popup>(UIPackage.CreateObject("GM", "screenComboBox_popup"));
        }

        public override void ConstructFromXML(XML xml)
        {
        if (__Hotfix0_ConstructFromXML != null)
{
    __Hotfix0_ConstructFromXML.Invoke(this, xml);
    return;
}
base.ConstructFromXML(xml);

            m_list = FairyILRObject.Cast<GList>(GetChildAt(1));
        }

        public UI_screenComboBox_popup()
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
