/*
 * Wraps a Journey view holding one list, m_recordList, taken from child index 4 once the base
 * build in ConstructFromXML has created the children.
 */
using YooAsset;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Newtonsoft.Json;

namespace game.ui.Journey
{
    public class UI_MapAttributionRecordView : GComponent
    {
        public GList m_recordList;
        public const string URL = "ui://fch8vehux2fc9v";

        public static UI_MapAttributionRecordView CreateInstance()
        {
			if(game.ILRuntimeHelper.IsILRuntime())
			{
				return game.FairyGUIHelper.CreateILRObject("Journey", "MapAttributionRecordView") as UI_MapAttributionRecordView;
			}
			return (UI_MapAttributionRecordView)UIPackage.CreateObject("Journey", "MapAttributionRecordView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The direct cast throws if child 4 is not a GList, so this index must change together
            // with the package layout.
            m_recordList = (GList)GetChildAt(4);
        }
    }
}
