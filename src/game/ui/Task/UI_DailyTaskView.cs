/// @API_NAME: DailyTaskView
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Task
{
    /// <summary>
    /// Binds the daily task panel: activity labels, the task list, a daily progress bar, four
    /// reward boxes, and a liveness text and list. Children 0, 1 and 10 have no field.
    /// </summary>
    public class UI_DailyTaskView : GComponent
    {
        public GTextField m_dailyActiveLabel;
        public GTextField m_weekActiveLabel;
        public GList m_taskList;
        public GProgressBar m_dailyTaskProgress;
        public UI_TaskBox m_dailyAward1;
        public UI_TaskBox m_dailyAward2;
        public UI_TaskBox m_dailyAward3;
        public UI_TaskBox m_weekAward;
        public GTextField m_livenessText;
        public GList m_livenessList;

        public const string URL = "ui://1i2d4rs9lmrk25";

        public static UI_DailyTaskView CreateInstance()
        {
            return (UI_DailyTaskView)UIPackage.CreateObject("Task", "DailyTaskView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_dailyActiveLabel = (GTextField)GetChildAt(2);
            m_weekActiveLabel = (GTextField)GetChildAt(3);
            m_taskList = (GList)GetChildAt(4);
            m_dailyTaskProgress = (GProgressBar)GetChildAt(5);
            // The four reward boxes are cast to UI_TaskBox, so that extension must be registered
            // before this view is created, or these casts throw.
            m_dailyAward1 = (UI_TaskBox)GetChildAt(6);
            m_dailyAward2 = (UI_TaskBox)GetChildAt(7);
            m_dailyAward3 = (UI_TaskBox)GetChildAt(8);
            m_weekAward = (UI_TaskBox)GetChildAt(9);
            // Index 10 is skipped, so the liveness fields sit at 11 and 12.
            m_livenessText = (GTextField)GetChildAt(11);
            m_livenessList = (GList)GetChildAt(12);
        }
    }
}
