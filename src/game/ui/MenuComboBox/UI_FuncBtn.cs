/*
 * Typed button wrapper for the FuncBtn package item. After the base GButton setup,
 * ConstructFromXML caches four children and the first transition by index.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MenuComboBox
{
    public class UI_FuncBtn : GButton
    {
        public GLoader m_effect;
        public GImage m_red;
        public GGraph m_mask;
        public GTextField m_time;
        public Transition m_t0;
        public const string URL = "ui://fq9j9nz3hvyy4";

        public static UI_FuncBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_FuncBtn>(UIPackage.CreateObject("MenuComboBox", "FuncBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0, 1 and 3 stay unbound. The indices follow the component's display order
            // in the package, so they must change if children are added or reordered.
            m_effect = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_red = FairyILRObject.Cast<GImage>(GetChildAt(4));
            m_mask = FairyILRObject.Cast<GGraph>(GetChildAt(5));
            m_time = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_t0 = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
        }
    }
}
