/*
 * Typed wrapper for one hero select entry. It derives from GButton, so it keeps button behaviour,
 * and it exposes its name, description, avatar button and three attribute text fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using game.ui;

namespace game.ui.HeroSelectPopup
{
    /// <summary>
    /// Generated from FairyGUI
    /// </summary>   
    public class UI_Item : GButton
    {
        public GTextField m_name;
        public GTextField m_dscText;
        public GButton m_avatar;
        public GTextField m_attr1;
        public GTextField m_attr2;
        public GTextField m_attr3;
        public const string URL = "ui://az29g6jip1a72";
        public static UI_Item CreateInstance()
        {
            return FairyILRObject.Cast<UI_Item>(UIPackage.CreateObject("HeroSelectPopup", "Item"));
        }

        public override void ConstructFromXML(XML xml)
        {

            // The GButton base setup runs first so the button's own parts exist before the
            // children at indexes 1, 2 and 6 to 9 are cached.
            base.ConstructFromXML(xml);

            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_dscText = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_avatar = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_attr1 = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_attr2 = FairyILRObject.Cast<GTextField>(GetChildAt(8));
            m_attr3 = FairyILRObject.Cast<GTextField>(GetChildAt(9));
        }
    }
}
