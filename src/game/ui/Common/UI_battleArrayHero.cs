/*
 * Wraps the battleArrayHero button component, which holds a nested UI_heroHeadBtn plus name, hp
 * and type displays. Two controllers, m_haveHp and m_haveMask, switch the component between
 * states. ConstructFromXML binds the controllers by controller index and the widgets by child
 * index.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_battleArrayHero : GButton
    {
        public Controller m_haveHp;
        public Controller m_haveMask;
        public GImage m_select;
        public UI_heroHeadBtn m_heroHeadBtn;
        public GTextField m_name;
        public GTextField m_hp;
        public GLoader m_damageType;
        public GLoader m_jobType;
        public GLoader m_campType;
        public GTextField m_maskTip;
        public const string URL = "ui://2euksgyidjjer";

        public static UI_battleArrayHero CreateInstance()
        {
            return FairyILRObject.Cast<UI_battleArrayHero>(UIPackage.CreateObject("Common", "battleArrayHero"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 stays unbound, so the two bound controllers start at index 1.
            m_haveHp = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            m_haveMask = FairyILRObject.Cast<Controller>(GetControllerAt(2));
            m_select = FairyILRObject.Cast<GImage>(GetChildAt(1));
            // The nested head button is cast to UI_heroHeadBtn, whose own ConstructFromXML binds
            // its fields.
            m_heroHeadBtn = FairyILRObject.Cast<UI_heroHeadBtn>(GetChildAt(2));
            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            // Children 0, 4, 6 and 10 stay unbound, so these indices depend on the package keeping
            // them in place.
            m_hp = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_damageType = FairyILRObject.Cast<GLoader>(GetChildAt(7));
            m_jobType = FairyILRObject.Cast<GLoader>(GetChildAt(8));
            m_campType = FairyILRObject.Cast<GLoader>(GetChildAt(9));
            m_maskTip = FairyILRObject.Cast<GTextField>(GetChildAt(11));
        }
    }
}
