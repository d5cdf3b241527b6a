/*
 * Typed handle for the new-hero popup. It binds a controller, a nested effect, the hero's
 * portrait, name, level and job loaders, item and star lists, and a close control.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Tips
{
    public class UI_GetNewHeroTipsView : GComponent
    {
        public Controller m_isHaveItem;
        public UI_Effect m_effect;
        public GLoader m_heroIcon;
        public GLoader m_frame;
        public GTextField m_heroName;
        public GTextField m_conversionTipsText;
        public GList m_itemList;
        public GLoader m_jobIcon;
        public GLoader m_lvBg;
        public GTextField m_lv;
        public GList m_starList;
        public GLoader m_closeBtn;
        public const string URL = "ui://tiv80olit3fr8q";

        public static UI_GetNewHeroTipsView CreateInstance()
        {
            return (UI_GetNewHeroTipsView)UIPackage.CreateObject("Tips", "GetNewHeroTipsView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers have their own index list, so controller 0 and child 0 on the next line
            // are different objects.
            m_isHaveItem = GetControllerAt(0);
            // Cast depends on UI_Effect being registered in TipsBinder.
            m_effect = (UI_Effect)GetChildAt(0);
            m_heroIcon = (GLoader)GetChildAt(4);
            m_frame = (GLoader)GetChildAt(5);
            m_heroName = (GTextField)GetChildAt(6);
            m_conversionTipsText = (GTextField)GetChildAt(7);
            m_itemList = (GList)GetChildAt(8);
            m_jobIcon = (GLoader)GetChildAt(10);
            m_lvBg = (GLoader)GetChildAt(11);
            m_lv = (GTextField)GetChildAt(12);
            m_starList = (GList)GetChildAt(13);
            // The close control is a GLoader rather than a GButton, so click handling goes on a
            // plain display object.
            m_closeBtn = (GLoader)GetChildAt(14);
        }
    }
}
