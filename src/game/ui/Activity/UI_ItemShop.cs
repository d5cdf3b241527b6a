/*
 * A FairyGUI component built from the ItemShop object in the Activity package, exposing a quality
 * loader, an icon loader and a num text field. CreateInstance creates the object through UIPackage
 * and casts it, and ConstructFromXML binds the three children by index. The constructor,
 * CreateInstance and ConstructFromXML each first check their own static XLua hotfix delegate and,
 * when it is set, let it replace the C# body.
 */
namespace game.ui.Activity
{
    using FairyGUI;
    using FairyGUI.Utils;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using XLua;

    public class UI_ItemShop : GComponent
    {
        public static UI_ItemShop CreateInstance()
        {
            if (__Hotfix0_CreateInstance != null)
            {
                // A set hotfix replaces creation entirely, so the package lookup below never runs.
                return __Hotfix0_CreateInstance();
            }
            return FairyILRObject.Cast<UI_ItemShop>(UIPackage.CreateObject("Activity", "ItemShop"));
        }

        public override void ConstructFromXML(XML xml)
        {
            if (__Hotfix0_ConstructFromXML != null)
            {
                // The hotfix replaces the whole body, base call included, so m_quality, m_icon and
                // m_num stay null unless it binds them itself.
                __Hotfix0_ConstructFromXML(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                // Children are read by position, so reordering the children of ItemShop in the
                // package changes which object each field receives.
                this.m_quality = FairyILRObject.Cast<GLoader>(base.GetChildAt(0));
                this.m_icon = FairyILRObject.Cast<GLoader>(base.GetChildAt(1));
                this.m_num = FairyILRObject.Cast<GTextField>(base.GetChildAt(2));
            }
        }

        public UI_ItemShop()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public GLoader m_quality;
        public GLoader m_icon;
        public GTextField m_num;
        /// <summary>
        /// Because URL is const, its value is copied into calling assemblies at compile time, so
        /// changing it requires rebuilding those callers.
        /// </summary>
        public const string URL = "ui://wdg7amh8gyln1w";

        private static __XLua_Gen_Delegate1532 __Hotfix0_CreateInstance;
        private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
