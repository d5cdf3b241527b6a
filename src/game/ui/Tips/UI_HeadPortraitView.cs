/*
 * Typed handle for a portrait-selection view: a list of hero heads plus a return button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Tips
{
    public class UI_HeadPortraitView : GComponent
    {
        public GList m_heroHeadList;
        public GButton m_returnBtn;
        public const string URL = "ui://tiv80olijqs35m";

        public static UI_HeadPortraitView CreateInstance()
        {
            return (UI_HeadPortraitView)UIPackage.CreateObject("Tips", "HeadPortraitView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0–4 are not bound. The list must stay at index 5 and the button at 6.
            m_heroHeadList = (GList)GetChildAt(5);
            m_returnBtn = (GButton)GetChildAt(6);
        }
    }
}
