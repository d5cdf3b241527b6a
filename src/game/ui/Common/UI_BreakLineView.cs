/*
 * Binds a component that holds a movie clip and a text field, taken from children 0 and 1 after
 * the base class has built the tree, so CreateInstance returns it already bound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_BreakLineView : GComponent
    {
        public GMovieClip m_breakEffect;
        public GTextField m_titleText;
        public const string URL = "ui://2euksgyiq6c7n1";

        public static UI_BreakLineView CreateInstance()
        {
            return (UI_BreakLineView)UIPackage.CreateObject("Common", "BreakLineView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_breakEffect = (GMovieClip)GetChildAt(0);
            m_titleText = (GTextField)GetChildAt(1);
        }
    }
}
