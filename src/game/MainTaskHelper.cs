/*
 * Opens the main task view, and sets the main-task tip button from the cached task status,
 * choosing its icon or hiding it.
 */
using com.fentavan.mvc;
using game.ui.Common;

namespace game
{
    public class MainTaskHelper
    {
        public static void GetMainTaskAward()
        {
            Mvc.Open(MainTaskView.Name, null);
        }
        
        public static void InitMainTaskView(FairyGUI.GComponent taskTipsBtn)
        {
            GameLog.WenDebug("设置主线任务");
            var mainTask = DB.MainDB.mainTask;
            var loader = FairyILRObject.Cast<UI_MainTaskEffect>(taskTipsBtn).m_taskTipsBtn;
            taskTipsBtn.visible = loader.visible = true;
            // Status 1 shows the not-complete icon and statuses 0 and 2 show the complete icon.
            // Status 3 hides the button and clears the cached task. Any other value leaves the
            // button visible with its previous url.
            if (mainTask.status == 1)
            {
                loader.url = "ui://MainTask/taskNoComplete";
            }
            else if (mainTask.status == 2 || mainTask.status == 0)
            {
                loader.url = "ui://MainTask/taskComplete";
            }
            else if (mainTask.status == 3)
            {
                taskTipsBtn.visible = false;
                DB.MainDB.mainTask = null;
            }
        }
    }
}
