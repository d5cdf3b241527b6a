/*
 * Wraps the second map award slot, with a state controller at controller index 0 and a label at
 * child index 4, cached after the base build; UI_JourneyView binds it as m_award2.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_MapAward2 : GComponent
    {
        public Controller m_c_State;
        public GTextField m_label;
        public const string URL = "ui://fch8vehux2fcay";

        public static UI_MapAward2 CreateInstance()
        {
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "MapAward2") as UI_MapAward2;
			}
			return (UI_MapAward2)UIPackage.CreateObject("Journey", "MapAward2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c_State = GetControllerAt(0);
            // Index 4 differs from the first slot's 3, so the slots cannot share one index.
            m_label = (GTextField)GetChildAt(4);
        }
    }
}
