/*
 * Wraps the ItemScale component, one item component plus transition m_t0, both fetched by index
 * after base construction; UI_PrayTenTimeView uses it for each of its ten slots.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tips
{
    public class UI_ItemScale : GComponent
    {
        public GComponent m_item;
        public Transition m_t0;
        public const string URL = "ui://tiv80olipm0b75";

        public static UI_ItemScale CreateInstance()
        {
            return FairyILRObject.Cast<UI_ItemScale>(UIPackage.CreateObject("Tips", "ItemScale"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_item = FairyILRObject.Cast<GComponent>(GetChildAt(0));
            m_t0 = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
        }
    }
}
