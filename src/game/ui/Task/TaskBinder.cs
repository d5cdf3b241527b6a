/// @API_NAME: TaskBinder
using FairyGUI;

namespace game.ui.Task
{
    /// <summary>
    /// Registers a constructor for each custom class of the Task package against its item URL, so
    /// FairyGUI builds these subclasses instead of plain components whenever the items are created,
    /// either directly or as children of other items. BindAll must run before any CreateInstance
    /// method below, because each one casts the created object to its subclass and that cast throws
    /// if the factory produced the base type.
    /// </summary>
    public class TaskBinder
    {
        /// <summary>
        /// 绑定扩展组件
        /// </summary>
        public static void BindAll()
        {
            // Nested items such as UI_GetAwardBtn and UI_TaskBox are registered here too, because
            // the parent views cast their children to those types.
            UIObjectFactory.SetPackageItemExtension(UI_MainTaskInfoItem.URL, () => new UI_MainTaskInfoItem());
            UIObjectFactory.SetPackageItemExtension(UI_TaskBox.URL, () => new UI_TaskBox());
            UIObjectFactory.SetPackageItemExtension(UI_AwardShowView.URL, () => new UI_AwardShowView());
            UIObjectFactory.SetPackageItemExtension(UI_NewTaskView.URL, () => new UI_NewTaskView());
            UIObjectFactory.SetPackageItemExtension(UI_MainTaskView.URL, () => new UI_MainTaskView());
            UIObjectFactory.SetPackageItemExtension(UI_DailyTaskView.URL, () => new UI_DailyTaskView());
            UIObjectFactory.SetPackageItemExtension(UI_DailyTaskItem.URL, () => new UI_DailyTaskItem());
            UIObjectFactory.SetPackageItemExtension(UI_AchieveTaskView.URL, () => new UI_AchieveTaskView());
            UIObjectFactory.SetPackageItemExtension(UI_OccupyTaskView.URL, () => new UI_OccupyTaskView());
            UIObjectFactory.SetPackageItemExtension(UI_GetAwardBtn.URL, () => new UI_GetAwardBtn());
            UIObjectFactory.SetPackageItemExtension(UI_DailyAwardView.URL, () => new UI_DailyAwardView());
            UIObjectFactory.SetPackageItemExtension(UI_TaskView.URL, () => new UI_TaskView());
            UIObjectFactory.SetPackageItemExtension(UI_DayilyTaskItem.URL, () => new UI_DayilyTaskItem());
        }
    }
}
