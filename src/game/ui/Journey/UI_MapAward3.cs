/*
 * Wraps the third map award slot, laid out like the second: controller index 0 is its state and
 * child index 4 its label. UI_JourneyView binds it as m_award3.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_MapAward3 : GComponent
    {
        public Controller m_c_State;
        public GTextField m_label;
        public const string URL = "ui://fch8vehux2fc9p";

        public static UI_MapAward3 CreateInstance()
        {
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "MapAward3") as UI_MapAward3;
			}
			return (UI_MapAward3)UIPackage.CreateObject("Journey", "MapAward3");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The controller is fetched by position, so its order in the package must not change.
            m_c_State = GetControllerAt(0);
            m_label = (GTextField)GetChildAt(4);
        }
    }
}
