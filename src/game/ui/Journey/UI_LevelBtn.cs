/*
 * Wraps one level button on a map page and exposes its three controllers (state, is-current and
 * type), fetched by controller index 0 to 2 so callers can switch its look.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_LevelBtn : GButton
    {
        public Controller m_c_state;
        public Controller m_c_IsCur;
        public Controller m_c_type;
        public const string URL = "ui://fch8vehu8d0e9b";

        public static UI_LevelBtn CreateInstance()
        {
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "LevelBtn") as UI_LevelBtn;
			}
			return (UI_LevelBtn)UIPackage.CreateObject("Journey", "LevelBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // GetControllerAt works by position, not name, so this order must match the package.
            m_c_state = GetControllerAt(0);
            m_c_IsCur = GetControllerAt(1);
            m_c_type = GetControllerAt(2);
        }
    }
}
