/// @API_NAME: AchieveTaskView
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Task
{
    /// <summary>
    /// Wraps the Task package's AchieveTaskView component and exposes its first controller and its
    /// first child list as typed fields once FairyGUI has built it.
    /// </summary>
    public class UI_AchieveTaskView : GComponent
    {
        public Controller m_c_state;
        public GList m_taskList;

        public const string URL = "ui://1i2d4rs9lmrk2j";

        public static UI_AchieveTaskView CreateInstance()
        {
            return (UI_AchieveTaskView)UIPackage.CreateObject("Task", "AchieveTaskView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_c_state = GetControllerAt(0);
            // Child index 0 must be a GList in the package layout, or this cast throws.
            m_taskList = (GList)GetChildAt(0);
        }
    }
}
