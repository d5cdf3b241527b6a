/*
 * Typed wrapper for the MainTaskIconView package component. CreateInstance builds it from the
 * MainTask package, and ConstructFromXML caches its first controller and its first child into
 * fields.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MainTask
{
    public class UI_MainTaskIconView : GComponent
    {
        public Controller m_view;
        public GComponent m_taskTipsBtn;
        public const string URL = "ui://tcdf7bqessc02";

        public static UI_MainTaskIconView CreateInstance()
        {
            return FairyILRObject.Cast<UI_MainTaskIconView>(UIPackage.CreateObject("MainTask", "MainTaskIconView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Both lookups are by position, so reordering controllers or children in the package
            // makes these casts pick up the wrong object.
            m_view = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_taskTipsBtn = FairyILRObject.Cast<GComponent>(GetChildAt(0));
        }
    }
}
