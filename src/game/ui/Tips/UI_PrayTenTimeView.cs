/*
 * Wraps the ten-result pray view, with an effect component at child 0 and ten UI_ItemScale slots
 * in a contiguous block of children after it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tips
{
    public class UI_PrayTenTimeView : GComponent
    {
        public UI_Effect m_effect;
        public UI_ItemScale m_item0;
        public UI_ItemScale m_item1;
        public UI_ItemScale m_item2;
        public UI_ItemScale m_item3;
        public UI_ItemScale m_item4;
        public UI_ItemScale m_item5;
        public UI_ItemScale m_item6;
        public UI_ItemScale m_item7;
        public UI_ItemScale m_item8;
        public UI_ItemScale m_item9;
        public const string URL = "ui://tiv80olipm0b74";

        public static UI_PrayTenTimeView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrayTenTimeView>(UIPackage.CreateObject("Tips", "PrayTenTimeView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The UI_Effect and UI_ItemScale casts return those subclasses only if their URLs were
            // registered with UIObjectFactory before this view was built.
            m_effect = FairyILRObject.Cast<UI_Effect>(GetChildAt(0));
            // Children 1 to 4 are skipped, and slot n sits at child n + 5, so m_item0 is child 5
            // and m_item9 is child 14; inserting a child anywhere before 14 shifts the slots.
            m_item0 = FairyILRObject.Cast<UI_ItemScale>(GetChildAt(5));
            m_item1 = FairyILRObject.Cast<UI_ItemScale>(GetChildAt(6));
            m_item2 = FairyILRObject.Cast<UI_ItemScale>(GetChildAt(7));
            m_item3 = FairyILRObject.Cast<UI_ItemScale>(GetChildAt(8));
            m_item4 = FairyILRObject.Cast<UI_ItemScale>(GetChildAt(9));
            m_item5 = FairyILRObject.Cast<UI_ItemScale>(GetChildAt(10));
            m_item6 = FairyILRObject.Cast<UI_ItemScale>(GetChildAt(11));
            m_item7 = FairyILRObject.Cast<UI_ItemScale>(GetChildAt(12));
            m_item8 = FairyILRObject.Cast<UI_ItemScale>(GetChildAt(13));
            m_item9 = FairyILRObject.Cast<UI_ItemScale>(GetChildAt(14));
        }
    }
}
