/*
 * Wraps the Common package's HeroIcon component. ConstructFromXML binds controller 0 as m_c_rank,
 * transition 0 as m_t0, and seven children by index, including an embedded UI_Hero. UI_RewardItem
 * nests this type as its m_hero child.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_HeroIcon : GComponent
    {
        public Controller m_c_rank;
        public GLoader m_frame;
        public UI_Hero m_icon;
        public GLoader m_RankNo1Effect;
        public GLoader m_frame2;
        public GTextField m_num;
        public GList m_starList;
        public GLoader m_jobIcon;
        public Transition m_t0;
        public const string URL = "ui://2euksgyix7aqxzl";

        public static UI_HeroIcon CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroIcon>(UIPackage.CreateObject("Common", "HeroIcon"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c_rank = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_frame = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_icon = FairyILRObject.Cast<UI_Hero>(GetChildAt(1));
            // Indices 2 and 4 are skipped. Those children exist in the layout but get no field, so
            // they can be reached only through GetChildAt.
            m_RankNo1Effect = FairyILRObject.Cast<GLoader>(GetChildAt(3));
            m_frame2 = FairyILRObject.Cast<GLoader>(GetChildAt(5));
            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_starList = FairyILRObject.Cast<GList>(GetChildAt(7));
            m_jobIcon = FairyILRObject.Cast<GLoader>(GetChildAt(8));
            // Transitions are indexed separately from children and controllers, so m_t0 is the
            // first transition defined on this component.
            m_t0 = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
        }
    }
}
