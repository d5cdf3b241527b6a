/*
 * Popup that describes the current main task, built in Init from the MainDB task record and its
 * Main0Tasks table row. The task status picks the description text and the button title, and the
 * row's rewards fill the award list. A confirm click on a status-2 task checks the bag and closes;
 * any other status opens the view the row links to.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using FairyGUI;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.MainTask;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class MainTaskView : FairyBaseView<UI_MainTaskView, object, object>
    {
        public static readonly string Name = typeof(MainTaskView).FullName;

        private List<game.tab.Main0TasksRewardBean> awards;

        public MainTaskView()
        {
            resPath = "ui/MainTask";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            MainTaskBinder.BindAll();
            InitContainer(UI_MainTaskView.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);

            InitMainTaskView();
        }

        private void InitMainTaskView()
        {
            MissionStruct mainTask = DB.MainDB.mainTask;
            Main0TasksBean config = TableManager.GetMain0TasksData(mainTask.mid);
            GTextField txt = container.m_mainTaskDes;
            // Status 1 uses the ongoing text and statuses 0 and 2 use the finish text; any other
            // status leaves the text as designed.
            if (mainTask.status == 1)
                txt.text = config.ongoing;
            else if (mainTask.status == 2 || mainTask.status == 0)
                txt.text = config.finish;
            if (config.progress2 != "" || config.progress2 != null)
            {
                txt.SetVar("progress2", config.progress2).FlushVars();
            }

            if (config.progress0 != 0)
            {
                txt.SetVar("progress0", config.progress0.ToString()).FlushVars();
            }

            // The current progress is always substituted, but progress0 is substituted only when
            // the table gives a nonzero value.
            txt.SetVar("servalue", mainTask.progress.ToString()).FlushVars();

            container.m_confirmBtn.title = mainTask.status == 1 ? "前往" : "领取奖励";
            awards = config.reward;
            // awards and itemRenderer are set before numItems because assigning numItems renders
            // each slot through AwardRender.
            container.m_awardList.itemRenderer = AwardRender;
            container.m_awardList.numItems = awards.Count;
            container.m_confirmBtn.visible = config.openView != 0;
            OnClick(container.m_confirmBtn.onClick, OnClick);
            OnClick(container.m_closeBtn.onClick, CloseView);
        }

        void AwardRender(int index, GObject item)
        {
            game.tab.Main0TasksRewardBean data = awards[index];
            UICommonUtils.SetAwardItem(FairyILRObject.Cast<game.ui.Common.UI_AwardItem>(item), data.id, data.count);
        }

        private void CloseView(EventContext context)
        {
            this.Close();
        }

        void OnClick(EventContext context)
        {
            MissionStruct mainTask = DB.MainDB.mainTask;
            // Only status 2 takes this branch; every other status, including 0, navigates to the
            // view named by the row's openView entry.
            if (mainTask.status == 2)
            {
                // With a full bag, the full-bag popup opens and this view closes before the
                // completion log is written.
                if (BagHelper.SetWorldBagFull())//判断背包满了
                {
                    Mvc.Open(FullPackagePopupView.Name);
                    Close();
                    return;
                }
                GameLog.DorroRex("完成的任务ID：" + mainTask.mid);
                Close();
            }
            else
            {
                MainInterfaceBean config = TableManager.GetMainInterfaceData(TableManager.GetMain0TasksData(mainTask.mid).openView);
                IView view = Context.viewHanlder.GetView(config.viewName);
                // The target view is opened only when it isn't already open, so repeated clicks
                // don't stack it.
                if (view == null || !view.isOpen)
                    Mvc.Open(config.viewName);
            }
            Close();
        }
    }
}
