/*
 * Wraps a Journey dialog with a confirm and a cancel button, bound from child indices 5 and 6
 * after the base build.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_MapAbandonView : GComponent
    {
        public GButton m_confirmBtn;
        public GButton m_cancelBtn;
        public const string URL = "ui://fch8vehux2fc9x";

        public static UI_MapAbandonView CreateInstance()
        {
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "MapAbandonView") as UI_MapAbandonView;
			}
			return (UI_MapAbandonView)UIPackage.CreateObject("Journey", "MapAbandonView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 4 stay unbound; a change in the package's child order moves these
            // indices.
            m_confirmBtn = (GButton)GetChildAt(5);
            m_cancelBtn = (GButton)GetChildAt(6);
        }
    }
}
