/*
 * Wraps the Journey package's info text component and exposes its child at index 0 as the content
 * text field once ConstructFromXML has run.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_InfoText : GComponent
    {
        public GTextField m_content;
        public const string URL = "ui://fch8vehuhvyy4s";

        public static UI_InfoText CreateInstance()
        {
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "InfoText") as UI_InfoText;
			}
			return (UI_InfoText)UIPackage.CreateObject("Journey", "InfoText");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The cast throws if the package puts anything other than a text field at index 0.
            m_content = (GTextField)GetChildAt(0);
        }
    }
}
