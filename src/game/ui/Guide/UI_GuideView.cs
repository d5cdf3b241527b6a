/*
 * Binds the Guide package's main GuideView to typed fields: one controller, two transitions and
 * sixteen children. The children include a dialogue item, five hero slots, movie clips, buttons, a
 * tips text and a function list. Controllers, children and transitions are each looked up by their
 * own index after the base class builds them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Guide
{
    public class UI_GuideView : GComponent
    {
        public Controller m_isMovie;
        public GLoader m_compare2;
        public GLoader m_compare1;
        public UI_guideTipsItem m_guideDialogeItem;
        public GButton m_continueBtn;
        public GMovieClip m_clickClip;
        public UI_GuideBatteleItem m_hero3;
        public UI_GuideBatteleItem m_hero5;
        public UI_GuideBatteleItem m_hero7;
        public UI_GuideBatteleItem m_hero9;
        public UI_GuideBatteleItem m_hero1;
        public GMovieClip m_hand;
        public GButton m_skipBtn;
        public GTextField m_tipsText;
        public GButton m_leftBtn;
        public GButton m_rightBtn;
        public GList m_funList;
        public Transition m_battleGuideMovie;
        public Transition m_funListMovie;
        public const string URL = "ui://66010ds2su2s0";

        public static UI_GuideView CreateInstance()
        {
            return FairyILRObject.Cast<UI_GuideView>(UIPackage.CreateObject("Guide", "GuideView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller, child and transition indices are counted separately, so controller 0 and
            // transition 0 have nothing to do with child 0.
            m_isMovie = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_compare2 = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_compare1 = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            // This child and the hero slots are of their custom classes only if
            // GuideBinder.BindAll ran before this view was created.
            m_guideDialogeItem = FairyILRObject.Cast<UI_guideTipsItem>(GetChildAt(2));
            m_continueBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            // Child 4 has no field, so the click clip is child 5.
            m_clickClip = FairyILRObject.Cast<GMovieClip>(GetChildAt(5));
            // Hero fields do not follow child order: children 6 to 10 map to m_hero3, m_hero5,
            // m_hero7, m_hero9 and then m_hero1.
            m_hero3 = FairyILRObject.Cast<UI_GuideBatteleItem>(GetChildAt(6));
            m_hero5 = FairyILRObject.Cast<UI_GuideBatteleItem>(GetChildAt(7));
            m_hero7 = FairyILRObject.Cast<UI_GuideBatteleItem>(GetChildAt(8));
            m_hero9 = FairyILRObject.Cast<UI_GuideBatteleItem>(GetChildAt(9));
            m_hero1 = FairyILRObject.Cast<UI_GuideBatteleItem>(GetChildAt(10));
            m_hand = FairyILRObject.Cast<GMovieClip>(GetChildAt(11));
            m_skipBtn = FairyILRObject.Cast<GButton>(GetChildAt(12));
            m_tipsText = FairyILRObject.Cast<GTextField>(GetChildAt(13));
            m_leftBtn = FairyILRObject.Cast<GButton>(GetChildAt(14));
            m_rightBtn = FairyILRObject.Cast<GButton>(GetChildAt(15));
            m_funList = FairyILRObject.Cast<GList>(GetChildAt(16));
            m_battleGuideMovie = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
            m_funListMovie = FairyILRObject.Cast<Transition>(GetTransitionAt(1));
        }
    }
}
