/// @API_NAME: GetAwardBtn
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Task
{
    /// <summary>
    /// A GButton subclass that exposes its first controller as m_c_state, so callers can switch the
    /// button's visual state by page; UI_DailyTaskItem holds one as its award button.
    /// </summary>
    public class UI_GetAwardBtn : GButton
    {
        public Controller m_c_state;

        public const string URL = "ui://1i2d4rs9lmrk2l";

        public static UI_GetAwardBtn CreateInstance()
        {
            return (UI_GetAwardBtn)UIPackage.CreateObject("Task", "GetAwardBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_c_state = GetControllerAt(0);
        }
    }
}
