/// @API_NAME: MainTaskInfoItem
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Task
{
    /// <summary>
    /// A task row that binds a controller, a prize button, a description, a reward item list, a
    /// progress bar with its text, a liveness number and an image child. Children 0 and 1 have no
    /// field.
    /// </summary>
    public class UI_MainTaskInfoItem : GComponent
    {
        public Controller m_isMainTask;
        /// <summary>
        /// 领取奖励
        /// </summary>
        public GButton m_getPrizeBtn;
        public GTextField m_mainTaskDescription;
        public GList m_itemList;
        public GProgressBar m_mainTaskProgress;
        public GTextField m_mainTaskProgressText;
        /// <summary>
        /// 活力值数字
        /// </summary>
        public GTextField m_livenessNum;
        public GImage m_red;

        public const string URL = "ui://1i2d4rs9agx71";

        public static UI_MainTaskInfoItem CreateInstance()
        {
            return (UI_MainTaskInfoItem)UIPackage.CreateObject("Task", "MainTaskInfoItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are indexed separately from children, so controller 0 here and child 2
            // below don't collide.
            m_isMainTask = GetControllerAt(0);
            m_getPrizeBtn = (GButton)GetChildAt(2);
            m_mainTaskDescription = (GTextField)GetChildAt(3);
            m_itemList = (GList)GetChildAt(4);
            m_mainTaskProgress = (GProgressBar)GetChildAt(5);
            m_mainTaskProgressText = (GTextField)GetChildAt(6);
            m_livenessNum = (GTextField)GetChildAt(7);
            m_red = (GImage)GetChildAt(8);
        }
    }
}
