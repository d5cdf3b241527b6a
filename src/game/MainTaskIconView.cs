/*
 * Shows the main-task button on a page picked by the open parameter. On open it sends button
 * clicks to MainTaskHelper.GetMainTaskAward and subscribes to the Task_Main notification. Both the
 * open path and each notification rebuild the button through MainTaskHelper.InitMainTaskView.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using FairyGUI;
using game.fairy;
using game.ui.MainTask;
using System;
using UnityEngine;

namespace game
{
    public class MainTaskIconView : FairyBaseView<UI_MainTaskIconView, object, object>
    {
        public static readonly string Name = typeof(MainTaskIconView).FullName;

        public MainTaskIconView()
        {
            resPath = "ui/MainTask";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            MainTaskBinder.BindAll();
            InitContainer(UI_MainTaskIconView.CreateInstance());

        }

        public override void OnOpen(object param)
        {
            // Convert.ToInt32 turns a null parameter into page 0, while a non-numeric string
            // throws before any handler is wired.
            container.m_view.selectedIndex = Convert.ToInt32(param);

            OnClick(container.m_taskTipsBtn.onClick, GetMainTaskAward);


            OnMvc(NC.Task_Main, SetMainTask);

            MainTaskHelper.InitMainTaskView(container.m_taskTipsBtn);
        }


        private void SetMainTask(object data)
        {
            GameLog.DorroRex("英雄界面主线");
            MainTaskHelper.InitMainTaskView(container.m_taskTipsBtn);
        }



        private void GetMainTaskAward(EventContext context)
        {
            MainTaskHelper.GetMainTaskAward();
        }
    }
}
