/*
 * Maps the children of a second Bag dialog to typed fields using the same child indices as
 * UI_CompountDebrisView, 4 through 19, and differs only in the name of the last field. Each class
 * depends only on its own package item's child order. The two layouts can therefore change
 * independently, but any change must be mirrored in the indices of the class concerned.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Bag
{
    public class UI_CompountView : GComponent
    {
        public GTextField m_title;
        public GButton m_closeBtn;
        public GButton m_compountBtn;
        public GButton m_addBtn;
        public GButton m_addTenBtn;
        public GButton m_maxBtn;
        public GButton m_subBtn;
        public GButton m_subTen;
        public GButton m_minBtn;
        public GTextField m_countNumText;
        public GGroup m_setUseGroup;
        public GTextField m_name;
        public GTextField m_descText;
        public GComponent m_item;

        public const string URL = "ui://jev4f53cpfoe5g";

        public static UI_CompountView CreateInstance()
        {
            return FairyILRObject.Cast<UI_CompountView>(UIPackage.CreateObject("Bag", "CompountView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_compountBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
            m_addBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_addTenBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
            m_maxBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
            m_subBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_subTen = FairyILRObject.Cast<GButton>(GetChildAt(12));
            m_minBtn = FairyILRObject.Cast<GButton>(GetChildAt(13));
            m_countNumText = FairyILRObject.Cast<GTextField>(GetChildAt(15));
            m_setUseGroup = FairyILRObject.Cast<GGroup>(GetChildAt(16));
            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(17));
            m_descText = FairyILRObject.Cast<GTextField>(GetChildAt(18));
            // Child 19 is typed as a plain GComponent, so any component placed there fits this
            // field. Code that needs a specific class must cast it again.
            m_item = FairyILRObject.Cast<GComponent>(GetChildAt(19));
        }
    }
}
