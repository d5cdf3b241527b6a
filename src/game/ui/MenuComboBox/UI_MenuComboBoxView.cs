/*
 * Typed wrapper for the MenuComboBoxView root, which holds two MenuBar children. ConstructFromXML
 * picks them out by position as the left and right bars.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MenuComboBox
{
    public class UI_MenuComboBoxView : GComponent
    {
        public UI_MenuBar m_left;
        public UI_MenuBar m_right;
        public const string URL = "ui://fq9j9nz3hvyy0";

        public static UI_MenuComboBoxView CreateInstance()
        {
            return FairyILRObject.Cast<UI_MenuComboBoxView>(UIPackage.CreateObject("MenuComboBox", "MenuComboBoxView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // These children are built as UI_MenuBar only when MenuComboBoxBinder.BindAll has
            // registered that type before this view is created.
            m_left = FairyILRObject.Cast<UI_MenuBar>(GetChildAt(0));
            m_right = FairyILRObject.Cast<UI_MenuBar>(GetChildAt(1));
        }
    }
}
