/*
 * Wraps the Journey package's hang box button; ConstructFromXML keeps its child at index 1 as the
 * time text field for callers to update.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_HangBoxBtn : GButton
    {
        public GTextField m_time;
        public const string URL = "ui://fch8vehusnap5l";

        public static UI_HangBoxBtn CreateInstance()
        {
			// Under ILRuntime the helper's result goes through an as-cast, so a type mismatch
			// yields null instead of throwing.
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "HangBoxBtn") as UI_HangBoxBtn;
			}
			return (UI_HangBoxBtn)UIPackage.CreateObject("Journey", "HangBoxBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_time = (GTextField)GetChildAt(1);
        }
    }
}
