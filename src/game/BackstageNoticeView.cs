/*
 * Shows one pop-up notice from a BroadCastStruct and works through the pending daily and general
 * notice lists one at a time. On open, the shown notice is removed from its pending list. On
 * close, a timer reopens this same view with the next pending notice, taking daily notices first.
 * The go button jumps by a type id kept in its data, and a successful jump empties both lists.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.proto;
using game.ui.Register;
using Script.core.u3d.tick;
using System;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// 后台公告
    /// </summary>
    public class BackstageNoticeView : FairyBaseView<UI_NoticeView, object,object>
    {
        public static readonly string Name = typeof(BackstageNoticeView).FullName;

        /// <summary>
        /// Kept across opens, so an open with a null param shows the previous notice again.
        /// </summary>
        private BroadCastStruct notice;

        /// <summary>
        /// Timer handle that DoOnce returns; it is passed back on the next close.
        /// </summary>
        private int tick;
        public BackstageNoticeView()
        {
            resPath = "ui/Register";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            RegisterBinder.BindAll();
            InitContainer(UI_NoticeView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            container.m_closeBtn.onClick.Add(CloseView);

        }

        private void CloseView(EventContext context)
        {
            Close();
            // After a delay of 200, OpenNewNotice reopens this view with the next pending notice.
            tick = UnityTick.timer.DoOnce(200, OpenNewNotice, tick);
        }

        public override void OnOpen(object param)
        {
            if (param != null)
            {
                notice = (BroadCastStruct)param;
            }
            // Removing the notice before it is shown lets OpenNewNotice pick the next one. A
            // notice found in the daily list is not also removed from the general list.
            if (DB.MainDB.popupDayNoticeList.Contains(notice))
            {
                DB.MainDB.popupDayNoticeList.Remove(notice);
            }
            else if (DB.MainDB.popupNoticeList.Contains(notice))
            {
                DB.MainDB.popupNoticeList.Remove(notice);
            }

            if (notice != null)
            {
                // paramsStr layout: index 0 is the jump type id, 1 the title, 2 the body, 3 the
                // close flag.
                container.m_title.text = notice.paramsStr[1];// 标题

                container.m_context.m_noticeText.text = notice.paramsStr[2];// 内容
                container.m_goBtn.data = notice.paramsStr[0];//跳转类型id
                if (notice.paramsStr[0] == "0")
                {
                    container.m_goBtn.visible = false;
                }
                else
                {
                    container.m_goBtn.visible = true;
                }
                // Only "1" shows the close button, so other values leave this notice without it.
                if (notice.paramsStr[3] == "1")
                {
                    container.m_closeBtn.visible = true;
                }
                else
                {
                    container.m_closeBtn.visible = false;
                }
            }            
            container.m_goBtn.onClick.Add(GoView);
        }

        private void GoView(EventContext context)
        {
            // Convert.ToInt32 parses the type id string stored from paramsStr[0]. If the jump
            // reports success, both lists are emptied so no queued notice follows.
            if (ViewControlUtils.IsOpenView(Convert.ToInt32(((GObject)context.sender).data), Name))
            {
                DB.MainDB.popupNoticeList.Clear();
                DB.MainDB.popupDayNoticeList.Clear();
            }
        }

        /// <summary>
        /// 打开其他通知
        /// </summary>
        private void OpenNewNotice()
        {
            // Each reopen takes element 0 and OnOpen removes it, so repeated closes drain the
            // daily list before the general one.
            if (DB.MainDB.popupDayNoticeList.Count > 0)
            {
                Mvc.Open(Name, DB.MainDB.popupDayNoticeList[0]);
            }
            else if (DB.MainDB.popupNoticeList.Count > 0)
            {
                Mvc.Open(Name, DB.MainDB.popupNoticeList[0]);
            }
        }
    }
}
