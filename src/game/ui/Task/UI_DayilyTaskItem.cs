/// @API_NAME: DayilyTaskItem
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Task
{
    /// <summary>
    /// Another task row type, registered under its own URL, holding a description, an activity-gain
    /// text, a challenge progress bar with its text label, and a prize button.
    /// </summary>
    public class UI_DayilyTaskItem : GComponent
    {
        public GTextField m_dailyTaskDescription;
        public GTextField m_addActivationText;
        public GProgressBar m_challengeProgress;
        /// <summary>
        /// 领取奖励
        /// </summary>
        public GButton m_getPrizeBtn;
        public GTextField m_challengeProgressText;

        public const string URL = "ui://1i2d4rs9xd54q";

        public static UI_DayilyTaskItem CreateInstance()
        {
            return (UI_DayilyTaskItem)UIPackage.CreateObject("Task", "DayilyTaskItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 has no field, and the bound children run in order from 1 to 5, so inserting
            // a child before them in the package shifts every lookup.
            m_dailyTaskDescription = (GTextField)GetChildAt(1);
            m_addActivationText = (GTextField)GetChildAt(2);
            m_challengeProgress = (GProgressBar)GetChildAt(3);
            m_getPrizeBtn = (GButton)GetChildAt(4);
            m_challengeProgressText = (GTextField)GetChildAt(5);
        }
    }
}
