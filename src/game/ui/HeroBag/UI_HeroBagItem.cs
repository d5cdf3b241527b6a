/*
 * Binds one hero entry of the HeroBag package, with its controller plus loaders, a star list and
 * texts, so code can fill in icon, frame, job icon, level, name and count.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.HeroBag
{
    public class UI_HeroBagItem : GComponent
    {
        public Controller m_isRankFirst;
        public GLoader m_icon;
        public GLoader m_frame;
        public GLoader m_jobIcon;
        public GList m_starList;
        public GLoader m_lvBg;
        public GTextField m_lv;
        public GTextField m_heroName;
        public GTextField m_numText;
        public GImage m_red;
        public const string URL = "ui://il9drukcx7aq3";

        public static UI_HeroBagItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroBagItem>(UIPackage.CreateObject("HeroBag", "HeroBagItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // This is the component's first controller; the field name is the only sign of what
            // its pages mean.
            m_isRankFirst = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            // Indexes 0 through 6 are bound one by one, in field order.
            m_icon = FairyILRObject.Cast<GLoader>(this.GetChildAt(0));
            m_frame = FairyILRObject.Cast<GLoader>(this.GetChildAt(1));
            m_jobIcon = FairyILRObject.Cast<GLoader>(this.GetChildAt(2));
            m_starList = FairyILRObject.Cast<GList>(this.GetChildAt(3));
            m_lvBg = FairyILRObject.Cast<GLoader>(this.GetChildAt(4));
            m_lv = FairyILRObject.Cast<GTextField>(this.GetChildAt(5));
            m_heroName = FairyILRObject.Cast<GTextField>(this.GetChildAt(6));
            // Children 7 to 9 are skipped, so the count text is child 10 and the image is child
            // 11. Adding or removing a child before them in the package shifts both indexes.
            m_numText = FairyILRObject.Cast<GTextField>(this.GetChildAt(10));
            m_red = FairyILRObject.Cast<GImage>(this.GetChildAt(11));
        }
    }
}
