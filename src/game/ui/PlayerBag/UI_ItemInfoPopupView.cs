/*
 * Builds the item info popup of the PlayerBag package as a FairyGUI component and binds an item
 * component plus name, description and count text to fields by child index. CreateInstance and
 * ConstructFromXML each hand the call to a static delegate field when it is set and skip their own
 * body.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.PlayerBag
{
    public class UI_ItemInfoPopupView : GComponent
    {
        public GComponent m_item;
        public GTextField m_itemName;
        public GTextField m_describeText;
        public GTextField m_numText;
        public const string URL = "ui://wh8aofs5pw5z2";

        private static XLua.__XLua_Gen_Delegate1068 __Hotfix0_CreateInstance;
        public static UI_ItemInfoPopupView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1068 a = __Hotfix0_CreateInstance;
            if (a != null)
            {
                return a();
            }

            return FairyILRObject.Cast<UI_ItemInfoPopupView>(UIPackage.CreateObject("PlayerBag", "ItemInfoPopupView"));
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public UI_ItemInfoPopupView()
        {
            XLua.__XLua_Gen_Delegate0 a = _c__Hotfix0_ctor;
            a?.Invoke(this);
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 a = __Hotfix0_ConstructFromXML;
            if (a != null)
            {
                a(this, xml);
                return;
            }

            base.ConstructFromXML(xml);

            // Children 0 and 4 are not bound; 1, 2, 3 and 5 must keep their positions in the
            // published layout for these fields to hold the intended children.
            m_item = FairyILRObject.Cast<GComponent>(GetChildAt(1));
            m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_describeText = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_numText = FairyILRObject.Cast<GTextField>(GetChildAt(5));
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        private void BaseConstructFromXML(XML P0)
        {
            base.ConstructFromXML(P0);
        }
    }
}
