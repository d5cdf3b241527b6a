/*
 * Wraps the Video package's VideoView component and, once ConstructFromXML has let the base class
 * build the children, caches its loader, start button and first transition.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Video
{
    public class UI_VideoView : GComponent
    {
        public GLoader m_videoContainer;
        public GButton m_startBtn;
        public Transition m_t0;
        public const string URL = "ui://rhhdhi17p4jc0";

        public static UI_VideoView CreateInstance()
        {
            return (UI_VideoView)UIPackage.CreateObject("Video", "VideoView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children are looked up by display-list index, so reordering the layout breaks these
            // casts.
            m_videoContainer = (GLoader)GetChildAt(0);
            m_startBtn = (GButton)GetChildAt(1);
            m_t0 = GetTransitionAt(0);
        }
    }
}
