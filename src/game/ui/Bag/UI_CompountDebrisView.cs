/*
 * Exposes the controls of a Bag package dialog as typed fields: a title, close and confirm
 * buttons, six buttons for stepping a count up and down, the count text, a group, name and
 * description texts, and a generic child component. Fields are assigned by fixed child index in
 * ConstructFromXML, which FairyGUI calls after creating the object, so they stay null until then.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Bag
{
    public class UI_CompountDebrisView : GComponent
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
        public GComponent m_heroItem;

        public const string URL = "ui://jev4f53c91j75u";

        public static UI_CompountDebrisView CreateInstance()
        {
            return FairyILRObject.Cast<UI_CompountDebrisView>(UIPackage.CreateObject("Bag", "CompountDebrisView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices 0 to 3, 5 and 14 are skipped because those children have no field. Every
            // stored index must match the child order in this item's package layout.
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
            m_heroItem = FairyILRObject.Cast<GComponent>(GetChildAt(19));
        }
    }
}
