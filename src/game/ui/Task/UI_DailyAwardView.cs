/// @API_NAME: DailyAwardView
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Task
{
    /// <summary>
    /// Binds the single award list of the DailyAwardView component, found at child index 4, once
    /// the base class has built the children.
    /// </summary>
    public class UI_DailyAwardView : GComponent
    {
        public GList m_awardList;

        public const string URL = "ui://1i2d4rs9lmrk2n";

        public static UI_DailyAwardView CreateInstance()
        {
            return (UI_DailyAwardView)UIPackage.CreateObject("Task", "DailyAwardView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Must run first, because the children don't exist before it.
            base.ConstructFromXML(xml);

            m_awardList = (GList)GetChildAt(4);
        }
    }
}
