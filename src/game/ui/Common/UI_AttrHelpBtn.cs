/*
 * Wraps the AttrHelpBtn button from the Common package and exposes its first child, an image, as
 * m_eyeIcon.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_AttrHelpBtn : GButton
    {
        public GImage m_eyeIcon;
        public const string URL = "ui://2euksgyibssz56";

        public static UI_AttrHelpBtn CreateInstance() => 
            (UI_AttrHelpBtn) UIPackage.CreateObject("Common", "AttrHelpBtn");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // This relies on the image staying first in the child order. If the layout is
            // reordered, this cast fails.
            this.m_eyeIcon = (GImage) base.GetChildAt(0);
        }
    }
}
