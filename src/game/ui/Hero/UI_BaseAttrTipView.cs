/*
 * Exposes the one text field of the Hero package's BaseAttrTipView component, built by
 * CreateInstance or by the factory that HeroBinder registers.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Hero
{
    public class UI_BaseAttrTipView : GComponent
    {
        public GTextField m_content;
        public const string URL = "ui://rqy0qbcgs1un4i";

        public static UI_BaseAttrTipView CreateInstance()
        {
            return FairyILRObject.Cast<UI_BaseAttrTipView>(UIPackage.CreateObject("Hero", "BaseAttrTipView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 and 1 are never bound; the text sits at index 2.
            m_content = FairyILRObject.Cast<GTextField>(this.GetChildAt(2));
        }
    }
}
