/*
 * Wraps the SmelterFaildTipsItem component, a text field and an image taken from the Common
 * package. Its fields are bound by child index once the base class has built the children.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_SmelterFaildTipsItem : GComponent
    {
        public GTextField m_tips;
        public GImage m_arrow;
        public const string URL = "ui://2euksgyignsxxy8";

        public static UI_SmelterFaildTipsItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_SmelterFaildTipsItem>(UIPackage.CreateObject("Common", "SmelterFaildTipsItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 stays unbound, so indices 1 and 2 shift if anything is added before them.
            m_tips = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_arrow = FairyILRObject.Cast<GImage>(GetChildAt(2));
        }
    }
}
