/*
 * A FairyGUI component built from the ModuleLiat object in the Activity package that exposes a
 * single GList as m_list. CreateInstance creates it through UIPackage and casts it, and
 * ConstructFromXML binds the list. Each of these methods, and the constructor, first defers to its
 * own static XLua hotfix delegate when one is set.
 */
namespace game.ui.Activity
{
    using FairyGUI;
    using FairyGUI.Utils;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using XLua;

    public class UI_ModuleLiat : GComponent
    {
        public static UI_ModuleLiat CreateInstance()
        {
            if (__Hotfix0_CreateInstance != null)
            {
                return __Hotfix0_CreateInstance();
            }
            return FairyILRObject.Cast<UI_ModuleLiat>(UIPackage.CreateObject("Activity", "ModuleLiat"));
        }

        public override void ConstructFromXML(XML xml)
        {
            if (__Hotfix0_ConstructFromXML != null)
            {
                // When present, the hotfix also replaces the base call, so m_list stays null
                // unless the hotfix assigns it.
                __Hotfix0_ConstructFromXML(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                // The child at index 1 is bound, not index 0, so the list must remain the second
                // child; index 0 is not bound to any field here.
                this.m_list = FairyILRObject.Cast<GList>(base.GetChildAt(1));
            }
        }

        public UI_ModuleLiat()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public GList m_list;
        public const string URL = "ui://wdg7amh8s2pvo";

        private static __XLua_Gen_Delegate1533 __Hotfix0_CreateInstance;
        private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
