/*
 * Wraps the map detail button on each map page, which UI_Level holds as m_mapDetailBtn, exposing
 * its type controller at controller index 0 and its label at child index 2.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_MapDetailBtn : GButton
    {
        public Controller m_c_type;
        public GTextField m_Label;
        public const string URL = "ui://fch8vehux2fc9r";

        public static UI_MapDetailBtn CreateInstance()
        {
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "MapDetailBtn") as UI_MapDetailBtn;
			}
			return (UI_MapDetailBtn)UIPackage.CreateObject("Journey", "MapDetailBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c_type = GetControllerAt(0);
            // Child 1 is skipped, and the label index follows the package's child order.
            m_Label = (GTextField)GetChildAt(2);
        }
    }
}
