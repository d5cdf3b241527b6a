/*
 * Wraps the map button on the Journey screen, which UI_JourneyView binds as m_mapBtn, and keeps
 * its child at index 1 as m_Label.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_MapBtn : GButton
    {
        public GTextField m_Label;
        public const string URL = "ui://fch8vehuhvyy4m";

        public static UI_MapBtn CreateInstance()
        {
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "MapBtn") as UI_MapBtn;
			}
			return (UI_MapBtn)UIPackage.CreateObject("Journey", "MapBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 is left unbound; the cast throws if child 1 is not a text field.
            m_Label = (GTextField)GetChildAt(1);
        }
    }
}
