/*
 * Wraps the map award popup: a title, three award tiers each with a label and a list, three
 * get-award buttons of type UI_ChallengeAwardBtn, and a close control that is a GLoader rather
 * than a button. ConstructFromXML binds them by child index after the base build.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_MapAwardPopupView : GComponent
    {
        public GTextField m_title;
        public GTextField m_award1Label;
        public GList m_awardList1;
        public GTextField m_award2Label;
        public GList m_awardList2;
        public GTextField m_award3Label;
        public GList m_awardList3;
        public UI_ChallengeAwardBtn m_getAwardBtn1;
        public UI_ChallengeAwardBtn m_getAwardBtn2;
        public UI_ChallengeAwardBtn m_getAwardBtn3;
        public GLoader m_closeBtn;
        public const string URL = "ui://fch8vehux2fc9i";

        public static UI_MapAwardPopupView CreateInstance()
        {
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "MapAwardPopupView") as UI_MapAwardPopupView;
			}
			return (UI_MapAwardPopupView)UIPackage.CreateObject("Journey", "MapAwardPopupView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = (GTextField)GetChildAt(4);
            // Label and list alternate from index 5: tier N's label is child 3 + 2N and its list
            // is child 4 + 2N, so tier 2 uses children 7 and 8.
            m_award1Label = (GTextField)GetChildAt(5);
            m_awardList1 = (GList)GetChildAt(6);
            m_award2Label = (GTextField)GetChildAt(7);
            m_awardList2 = (GList)GetChildAt(8);
            m_award3Label = (GTextField)GetChildAt(9);
            m_awardList3 = (GList)GetChildAt(10);
            // Children 11 to 13 are unbound; the buttons sit at 14 to 16 and the close loader at
            // 18, leaving 17 unbound.
            m_getAwardBtn1 = (UI_ChallengeAwardBtn)GetChildAt(14);
            m_getAwardBtn2 = (UI_ChallengeAwardBtn)GetChildAt(15);
            m_getAwardBtn3 = (UI_ChallengeAwardBtn)GetChildAt(16);
            m_closeBtn = (GLoader)GetChildAt(18);
        }
    }
}
