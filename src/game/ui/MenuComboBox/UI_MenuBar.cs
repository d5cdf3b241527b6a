/*
 * Typed wrapper for a MenuBar component, which UI_MenuComboBoxView uses twice. ConstructFromXML
 * caches the stageControl controller, the background image, the list and the icon loader by index.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MenuComboBox
{
    public class UI_MenuBar : GComponent
    {
        public Controller m_stageControl;
        public GImage m_bg;
        public GList m_list;
        public GLoader m_upwardIcon;
        public const string URL = "ui://fq9j9nz3hvyy2";

        public static UI_MenuBar CreateInstance()
        {
            return FairyILRObject.Cast<UI_MenuBar>(UIPackage.CreateObject("MenuComboBox", "MenuBar"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and children 0 to 2 must keep this order in the package, or the casts
            // bind the wrong objects.
            m_stageControl = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_bg = FairyILRObject.Cast<GImage>(GetChildAt(0));
            m_list = FairyILRObject.Cast<GList>(GetChildAt(1));
            m_upwardIcon = FairyILRObject.Cast<GLoader>(GetChildAt(2));
        }
    }
}
