/// @API_NAME: DailyTaskItem
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Task
{
    /// <summary>
    /// Represents one daily task row: a title, a progress bar, a reward item list, a progress label
    /// and a claim button, bound by child index after construction.
    /// </summary>
    public class UI_DailyTaskItem : GComponent
    {
        public GTextField m_taskTitle;
        public GProgressBar m_taskProgress;
        public GList m_itemList;
        public GTextField m_processLabel;
        public UI_GetAwardBtn m_awardBtn;

        public const string URL = "ui://1i2d4rs9lmrk26";

        public static UI_DailyTaskItem CreateInstance()
        {
            return (UI_DailyTaskItem)UIPackage.CreateObject("Task", "DailyTaskItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_taskTitle = (GTextField)GetChildAt(1);
            m_taskProgress = (GProgressBar)GetChildAt(2);
            m_itemList = (GList)GetChildAt(3);
            m_processLabel = (GTextField)GetChildAt(4);
            // This cast only works if UI_GetAwardBtn is registered as the extension for its URL,
            // which TaskBinder.BindAll does; otherwise the child is a plain GButton and the cast
            // throws.
            m_awardBtn = (UI_GetAwardBtn)GetChildAt(5);
        }
    }
}
