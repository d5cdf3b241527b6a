/*
 * Hosts one activity panel at a time inside a shared frame. OnOpen takes an Arg holding an icon
 * group and the entry to show. It fills the module list only when the group has more than one
 * entry, then opens a child view whose registered name is built from the entry's type. Clicking a
 * list entry logs a dot event and swaps the child view. currentView remembers the open child so
 * that it is closed before the next one opens.
 */
using Script.core.u3d.tick;
using Google.Protobuf.Collections;
using FairyGUI;
using game.proto;
using game.fairy;
using com.fentavan.mvc;
using com.fentavan.manager;
using System;

namespace game
{
    public class ActivityMainView : FairyBaseView<ui.Activity.UI_ActivityMainView, Object, Object>
    {

        /// <summary>
        /// Full type name, used as the key for Mvc.Open and Mvc.Close; the child views close this
        /// host through it.
        /// </summary>
        public static readonly string Name = typeof(ActivityMainView).FullName;

        public ActivityMainView()
        {
            this.resPath = "ui/Activity";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Tip_Layer;
        }


        private int pos;
        /// <summary>
        /// Set in OnOpen; ModuleItemRenderer reads arg.iconData.list, so it must be set before
        /// numItems is assigned.
        /// </summary>
        private Arg arg;
        //当前展示view的名字
        private string currentView;

        public override void Init()
        {
            ui.Activity.ActivityBinder.BindAll();
            InitContainer(ui.Activity.UI_ActivityMainView.CreateInstance());

            // Both hooks are attached once in Init, while the list contents are driven from
            // OnOpen.
            container.m_module.m_list.onClickItem.Add(OnClickModuleItem);
            container.m_module.m_list.itemRenderer = ModuleItemRenderer;

        }
        private void OnClickModuleItem(EventContext context)
        {
            // ModuleItemRenderer stored the ActivityInIconStruct in the button's data, which is
            // what this cast relies on.
            var iconData = (ActivityInIconStruct)(((GButton)context.data).data);
            // Types 1 to 4 each log their own dot event; any other type logs nothing but still
            // switches the panel.
            if (iconData.type == 1)
            {
                DotManager.PlayerDot(Script.game.constant.DotConst.calendar_monthBtn);
            }
            else if (iconData.type == 2)
            {
                DotManager.PlayerDot(Script.game.constant.DotConst.customBtn);
            }
            else if (iconData.type == 3)
            {
                DotManager.PlayerDot(Script.game.constant.DotConst.custom_taskBtn);
            }
            else if (iconData.type == 4)
            {
                DotManager.PlayerDot(Script.game.constant.DotConst.Discount_mallBtn);
            }
            SwitchActivity(iconData);
        }
        private void ModuleItemRenderer(int index, GObject item)
        {
            var btn = item.asButton;
            var moduleData = arg.iconData.list[index];
            btn.data = moduleData;
            btn.icon = moduleData.icon;
            btn.title = moduleData.name;
            // Entries whose activitySwitch is not 1 render as disabled buttons.
            btn.enabled = moduleData.activitySwitch == 1;
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;

            // With a single entry the module list is not populated; assigning numItems calls
            // ModuleItemRenderer once per index.
            if (arg.iconData.list.Count > 1)
            {
                container.m_module.visible = true;
                container.m_module.m_list.numItems = arg.iconData.list.Count;
            }
            // IndexOf returns -1 when activityData is not in the group's list.
            container.m_module.m_list.selectedIndex = arg.iconData.list.IndexOf(arg.activityData);
            SwitchActivity(arg.activityData);
        }

        private void SwitchActivity(ActivityInIconStruct activityData)
        {
            // For example, type 3 gives "game.ActivityType3View", which equals
            // ActivityType3View.Name because Name is the type's FullName.
            var activName = $"game.ActivityType{activityData.type}View";

            // On the first call currentView is null and nothing is closed; afterwards the previous
            // child is closed before the new one opens.
            if (currentView != null)
            {
                Mvc.Close(currentView);
            }

            Mvc.Open(activName, activityData);
            currentView = activName;
        }

        /// <summary>
        /// Open parameter: the whole icon group plus the entry to show first.
        /// </summary>
        public class Arg
        {
            public IconStruct iconData;

            public ActivityInIconStruct activityData;
        }
    }
}
