/*
 * Wraps the first map award slot, caching its state controller at controller index 0 and its label
 * at child index 3 in ConstructFromXML; UI_JourneyView binds it as m_award1.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_MapAward1 : GComponent
    {
        public Controller m_c_State;
        public GTextField m_label;
        public const string URL = "ui://fch8vehux2fc9n";

        public static UI_MapAward1 CreateInstance()
        {
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "MapAward1") as UI_MapAward1;
			}
			return (UI_MapAward1)UIPackage.CreateObject("Journey", "MapAward1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c_State = GetControllerAt(0);
            // The label is child 3 here but child 4 in the second and third slots.
            m_label = (GTextField)GetChildAt(3);
        }
    }
}
