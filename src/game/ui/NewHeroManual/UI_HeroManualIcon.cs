/*
 * Binds a NewHeroManual hero icon cell to two controllers and ten child fields, filled by position
 * after the base class builds the display list. Child 0 is a nested UI_QualityTitileItem, so the
 * controller of this cell's quality title is reachable through m_title.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.NewHeroManual
{
    public class UI_HeroManualIcon : GComponent
    {
        public Controller m_lockState;
        public Controller m_isTitle;
        public UI_QualityTitileItem m_title;
        public GLoader m_icon;
        public GLoader m_frame;
        public GLoader m_jobIcon;
        public GTextField m_heroName;
        public GList m_starList;
        public GGraph m_mask;
        public GImage m_noAcquire;
        public GImage m_canLock;
        public GProgressBar m_progressBar;
        public const string URL = "ui://iwj7tqndxa588";

        public static UI_HeroManualIcon CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroManualIcon>(FairyGUI.UIPackage.CreateObject("NewHeroManual", "HeroManualIcon"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are indexed separately from children, so controller 0 and child 0 are
            // unrelated.
            m_lockState = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            m_isTitle = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(1));
            // Every child from 0 to 9 is bound in order with no gaps, so a child inserted anywhere
            // before index 9 shifts all later casts.
            m_title = FairyILRObject.Cast<UI_QualityTitileItem>(GetChildAt(0));
            m_icon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(1));
            m_frame = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(2));
            m_jobIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(3));
            m_heroName = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(4));
            m_starList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(5));
            m_mask = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(6));
            m_noAcquire = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(7));
            m_canLock = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(8));
            m_progressBar = FairyILRObject.Cast<FairyGUI.GProgressBar>(GetChildAt(9));
        }
    }
}
