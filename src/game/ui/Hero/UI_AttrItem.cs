/*
 * Gives typed access to the Hero package's AttrItem component: one controller and its first five
 * children, which game code fills in after the component is built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Hero
{
    public class UI_AttrItem : GComponent
    {
        public Controller m_isMax;
        public GTextField m_value;
        public GTextField m_upValue;
        public GImage m_arrow;
        public GMovieClip m_floatClip;
        public GMovieClip m_upClip;
        public const string URL = "ui://rqy0qbcgcqo24e";

        public static UI_AttrItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_AttrItem>(UIPackage.CreateObject("Hero", "AttrItem"));
        }

        /// <summary>
        /// base.ConstructFromXML has to come first, because it creates the controllers and children
        /// that these lookups read. The indexes follow the child order in the package, so
        /// reordering children there means updating them here.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_isMax = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            m_value = FairyILRObject.Cast<GTextField>(this.GetChildAt(0));
            m_upValue = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
            m_arrow = FairyILRObject.Cast<GImage>(this.GetChildAt(2));
            m_floatClip = FairyILRObject.Cast<GMovieClip>(this.GetChildAt(3));
            m_upClip = FairyILRObject.Cast<GMovieClip>(this.GetChildAt(4));
        }
    }
}
