/*
 * Binds one map page of the Journey screen: a background loader, nine road segments, ten level
 * buttons, a map detail button, a wooden sign loader, a map name, and an occupy group with its
 * images and name. After the base build, ConstructFromXML assigns them by contiguous child indices
 * 0 to 26, so the package must keep that exact order. UI_JourneyView holds an instance as
 * m_Levels.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_Level : GComponent
    {
        public GLoader m_LevelBG;
        public UI_Road m_Road1;
        public UI_Road m_Road2;
        public UI_Road m_Road3;
        public UI_Road m_Road4;
        public UI_Road m_Road5;
        public UI_Road m_Road6;
        public UI_Road m_Road7;
        public UI_Road m_Road8;
        public UI_Road m_Road9;
        public UI_LevelBtn m_Level1;
        public UI_LevelBtn m_Level2;
        public UI_LevelBtn m_Level3;
        public UI_LevelBtn m_Level4;
        public UI_LevelBtn m_Level5;
        public UI_LevelBtn m_Level6;
        public UI_LevelBtn m_Level7;
        public UI_LevelBtn m_Level8;
        public UI_LevelBtn m_Level9;
        public UI_LevelBtn m_Level10;
        public UI_MapDetailBtn m_mapDetailBtn;
        public GLoader m_woodenSign;
        public GTextField m_mapName;
        public GImage m_OccupyBg;
        public GImage m_OccupyBg2;
        public GTextField m_OccupyName;
        public GGroup m_OccupyGroup;
        public const string URL = "ui://fch8vehu8d0e99";

        public static UI_Level CreateInstance()
        {
			// The ILRuntime branch returns null on a type mismatch because of the as-cast; the
			// other branch throws.
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "Level") as UI_Level;
			}
			return (UI_Level)UIPackage.CreateObject("Journey", "Level");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_LevelBG = (GLoader)GetChildAt(0);
            // Roads take indices 1 to 9 and level buttons 10 to 19, so m_RoadN is child N and
            // m_LevelN is child N + 9; for example, m_Level10 is child 19.
            m_Road1 = (UI_Road)GetChildAt(1);
            m_Road2 = (UI_Road)GetChildAt(2);
            m_Road3 = (UI_Road)GetChildAt(3);
            m_Road4 = (UI_Road)GetChildAt(4);
            m_Road5 = (UI_Road)GetChildAt(5);
            m_Road6 = (UI_Road)GetChildAt(6);
            m_Road7 = (UI_Road)GetChildAt(7);
            m_Road8 = (UI_Road)GetChildAt(8);
            m_Road9 = (UI_Road)GetChildAt(9);
            m_Level1 = (UI_LevelBtn)GetChildAt(10);
            m_Level2 = (UI_LevelBtn)GetChildAt(11);
            m_Level3 = (UI_LevelBtn)GetChildAt(12);
            m_Level4 = (UI_LevelBtn)GetChildAt(13);
            m_Level5 = (UI_LevelBtn)GetChildAt(14);
            m_Level6 = (UI_LevelBtn)GetChildAt(15);
            m_Level7 = (UI_LevelBtn)GetChildAt(16);
            m_Level8 = (UI_LevelBtn)GetChildAt(17);
            m_Level9 = (UI_LevelBtn)GetChildAt(18);
            m_Level10 = (UI_LevelBtn)GetChildAt(19);
            // The remaining fields run from index 20 to 26; the occupy group comes last, after the
            // two images and the name at 23 to 25.
            m_mapDetailBtn = (UI_MapDetailBtn)GetChildAt(20);
            m_woodenSign = (GLoader)GetChildAt(21);
            m_mapName = (GTextField)GetChildAt(22);
            m_OccupyBg = (GImage)GetChildAt(23);
            m_OccupyBg2 = (GImage)GetChildAt(24);
            m_OccupyName = (GTextField)GetChildAt(25);
            m_OccupyGroup = (GGroup)GetChildAt(26);
        }
    }
}
