/*
 * Wraps the SDK view, binding its background image at child 0 and its version text at child 3 once
 * the base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_SDKView : GComponent
    {
        public GImage m_bg;
        public GTextField m_versionsTxt;
        public const string URL = "ui://67uj25qxphye3m";

        public static UI_SDKView CreateInstance()
        {
            return (UI_SDKView)UIPackage.CreateObject("Register", "SDKView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = (GImage)this.GetChildAt(0);
            m_versionsTxt = (GTextField)this.GetChildAt(3);
        }
    }
}
