/*
 * List item for the GM package with two text fields, m_itemName and m_itemNum. It is built as a
 * GButton subclass, so it keeps the base button behaviour, and the fields are cached after the
 * base class builds its children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.GM
{
    public class UI_GmItem : GButton
    {
        public GTextField m_itemName;
        public GTextField m_itemNum;
        public const string URL = "ui://16du06y3bswdb";
        private static XLua.__XLua_Gen_Delegate1279 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_GmItem CreateInstance()
        {
            
if (__Hotfix0_CreateInstance != null)
{
    return __Hotfix0_CreateInstance.Invoke();
}
return FairyILRObject.Cast<UI_GmItem>(UIPackage.CreateObject("GM", "GmItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
        // A set hook replaces the base call and both lookups, leaving the text fields unassigned
        // by this method.
        if (__Hotfix0_ConstructFromXML != null)
{
    __Hotfix0_ConstructFromXML.Invoke(this, xml);
    return;
}
base.ConstructFromXML(xml);

            // Position 0 is not kept. The texts are read from 1 and 2 by index, so the package's
            // child order must stay fixed.
            m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_itemNum = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }

        public UI_GmItem()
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
