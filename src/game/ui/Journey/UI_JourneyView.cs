/*
 * Binds the main Journey screen to typed fields. CreateInstance builds it from the Journey
 * package. After the base build has made all children, ConstructFromXML copies one controller and
 * 35 children into fields by fixed index. Callers then drive the screen through these fields, such
 * as the in-battle controller, the battle scene container, the map page in m_Levels, the award bar
 * with its three award slots, and the m_...Red images beside several buttons. Every index must
 * match the child order in the package; a reorder there makes a cast throw or binds the wrong
 * child.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_JourneyView : GComponent
    {
        public Controller m_inBattle;
        public GLoader m_bg;
        public GRichTextField m_mainTaskText;
        public GComponent m_battleScene;
        public GButton m_arraySettingBtn;
        public GButton m_checkpointInfoBtn;
        public UI_ChallengBtn m_fastChallengeBtn;
        public GButton m_checkpointRewardBtn;
        public GButton m_taskBtn;
        public GImage m_taskRed;
        public GGraph m_checkpointBg;
        public GTextField m_checkpointProgressText;
        public GTextField m_checkpointNum;
        public GImage m_rewardRed;
        public GButton m_bossBtn;
        public UI_HangBoxBtn m_hangBoxBtn;
        public GButton m_miniGameBtn;
        public UI_ExpandableMessageBox m_messageBox;
        public GProgressBar m_goingBar;
        public GGroup m_goingBarGround;
        public UI_Level m_Levels;
        public GProgressBar m_mapAwardBar;
        public UI_MapAward1 m_award1;
        public UI_MapAward2 m_award2;
        public UI_MapAward3 m_award3;
        public UI_MapLeftArrowBtn m_leftArrowBtn;
        public UI_MapRightArrowBtn m_rightArrowBtn;
        public UI_MapBtn m_mapBtn;
        public GButton m_achieveBtn;
        public GImage m_achieveRed;
        public GButton m_permitBtn;
        public GButton m_growUpBtn;
        public GButton m_forceBtn;
        public GImage m_growUpRed;
        public GImage m_forceRed;
        public GImage m_permitRed;
        public const string URL = "ui://fch8vehuhvyy4c";

        public static UI_JourneyView CreateInstance()
        {
			// Under ILRuntime the object comes from the helper and is as-cast, so a type mismatch
			// gives null; otherwise UIPackage.CreateObject is cast directly, which throws on a
			// mismatch.
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "JourneyView") as UI_JourneyView;
			}
			return (UI_JourneyView)UIPackage.CreateObject("Journey", "JourneyView");
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call must come first: it builds the controllers and children that the
            // GetControllerAt and GetChildAt calls below read.
            base.ConstructFromXML(xml);

            m_inBattle = GetControllerAt(0);
            // Children 0 to 2 are not bound to fields; binding starts at index 3.
            m_bg = (GLoader)GetChildAt(3);
            m_mainTaskText = (GRichTextField)GetChildAt(4);
            m_battleScene = (GComponent)GetChildAt(5);
            m_arraySettingBtn = (GButton)GetChildAt(6);
            m_checkpointInfoBtn = (GButton)GetChildAt(7);
            m_fastChallengeBtn = (UI_ChallengBtn)GetChildAt(8);
            m_checkpointRewardBtn = (GButton)GetChildAt(9);
            m_taskBtn = (GButton)GetChildAt(10);
            m_taskRed = (GImage)GetChildAt(11);
            m_checkpointBg = (GGraph)GetChildAt(12);
            m_checkpointProgressText = (GTextField)GetChildAt(13);
            m_checkpointNum = (GTextField)GetChildAt(14);
            m_rewardRed = (GImage)GetChildAt(15);
            m_bossBtn = (GButton)GetChildAt(16);
            m_hangBoxBtn = (UI_HangBoxBtn)GetChildAt(17);
            m_miniGameBtn = (GButton)GetChildAt(18);
            m_messageBox = (UI_ExpandableMessageBox)GetChildAt(19);
            m_goingBar = (GProgressBar)GetChildAt(20);
            // Index 21 is skipped, so m_goingBarGround sits at 22, right after m_goingBar at 20.
            m_goingBarGround = (GGroup)GetChildAt(22);
            m_Levels = (UI_Level)GetChildAt(23);
            m_mapAwardBar = (GProgressBar)GetChildAt(24);
            // The three award slots are separate types at consecutive indices 25 to 27, beside the
            // award progress bar at 24.
            m_award1 = (UI_MapAward1)GetChildAt(25);
            m_award2 = (UI_MapAward2)GetChildAt(26);
            m_award3 = (UI_MapAward3)GetChildAt(27);
            m_leftArrowBtn = (UI_MapLeftArrowBtn)GetChildAt(28);
            m_rightArrowBtn = (UI_MapRightArrowBtn)GetChildAt(29);
            m_mapBtn = (UI_MapBtn)GetChildAt(30);
            m_achieveBtn = (GButton)GetChildAt(31);
            m_achieveRed = (GImage)GetChildAt(32);
            m_permitBtn = (GButton)GetChildAt(33);
            m_growUpBtn = (GButton)GetChildAt(34);
            m_forceBtn = (GButton)GetChildAt(35);
            m_growUpRed = (GImage)GetChildAt(36);
            m_forceRed = (GImage)GetChildAt(37);
            m_permitRed = (GImage)GetChildAt(38);
        }
    }
}
