/*
 * Binds the Common package's AttrValue component. It takes one controller and four children by
 * index: a name text, the current and next number texts, and a movie clip.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_AttrValue : GComponent
    {
        public Controller m_isShowNext;
        public GTextField m_attrName;
        public GTextField m_attrNum;
        public GTextField m_nextAttrNum;
        public GMovieClip m_upClip;
        public const string URL = "ui://2euksgyix7aqa";

        public static UI_AttrValue CreateInstance() => 
            (UI_AttrValue) UIPackage.CreateObject("Common", "AttrValue");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The controller is looked up by its own index, which is separate from the child
            // indexes used below.
            this.m_isShowNext = base.GetControllerAt(0);
            this.m_attrName = (GTextField) base.GetChildAt(0);
            this.m_attrNum = (GTextField) base.GetChildAt(1);
            // Child 2 is skipped, so m_nextAttrNum is child 3 and m_upClip is child 4.
            this.m_nextAttrNum = (GTextField) base.GetChildAt(3);
            this.m_upClip = (GMovieClip) base.GetChildAt(4);
        }
    }
}
