/*
 * Keeps a top-layer, non-touchable ticker that scrolls server broadcast messages one at a time.
 * OnOpen subscribes to the broadcast command. Each response becomes text that may be queued for
 * scrolling, is stored in a history list on MainDB capped at 50 and is forwarded as a PushMessage
 * notification. CheckMessage takes the next queued text and tweens it across. The tween's
 * completion calls CheckMessage again, so the queue drains in arrival order until it is empty. The
 * haveMessage controller is 1 while a text scrolls and 0 otherwise.
 */
using game.ui.BroadCast;
using System.Collections.Generic;
using FairyGUI;
using System;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.fairy;
using game.proto;
using game.tab;
using game.common;

namespace game
{
    public class BroadCastView : FairyBaseView<UI_BroadCastView, object, object>
    {
        public static readonly string Name = typeof(BroadCastView).FullName;
        private Queue<string> message = new Queue<string>();
        private int tickId = -1;


        public BroadCastView()
        {
            resPath = "ui/BroadCast";
            // With isCloseDestroy false the view is kept on close, and OnClose only clears pending
            // texts.
            isCloseDestroy = false;
            lv = MvcConst.View_Lv_0;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            BroadCastBinder.BindAll();
            InitContainer(UI_BroadCastView.CreateInstance());
            container.touchable = false;
            container.m_haveMessage.selectedIndex = 0;
            container.SetXY(10, 121f);
        }

        private void ActivityOpen()
        {

            var world = TableManager.GetFunctionopenData(4);//世界boss

            var sectGVG = TableManager.GetFunctionopenData(2);
            var curTime = TimeUtils.GetCurrentTimestamp();
            var worldBossStartTime1 = GetBeforOpenTime(world.start1_time, world.notice);
            var worldBossStartTime2 = GetBeforOpenTime(world.start2_time, world.notice);

            var sectStartTime1 = GetBeforOpenTime(sectGVG.start1_time, sectGVG.notice);
            var sectStartTime2 = GetBeforOpenTime(sectGVG.start2_time, sectGVG.notice);

            if (curTime >= worldBossStartTime1)
            {

            }

        }

        private long GetBeforOpenTime(string timeStr, int time)
        {
            // It expects an H:M:S string; any other number of parts shows an error popup and
            // returns 0.
            var timeList = timeStr.Split(':');
            if (timeList.Length != 3)
            {
                Mvc.Open(MessagePopupView.Name, "时间转化失败");
                return 0;
            }
            else
            {
                return TimeUtils.GetTimeToLong(new int[] { Convert.ToInt32(timeList[0]), Convert.ToInt32($"{timeList[1]}{time}"), Convert.ToInt32(timeList[2]) });
            }
        }

        public override void OnOpen(object param)
        {
            onCmd(CmdConst.S_BroadCast, BroadCast);
        }

        private void BroadCast(object data)
        {
            var response = (BroadCastResponse)data;
            BroadCast(response);
        }

        public override void OnClose()
        {
            base.OnClose();
            // Clearing drops texts that arrived but never scrolled; a tween that is already
            // running is not stopped here.
            message.Clear();
        }

        private void CheckMessage()
        {
            if (message.Count == 0)
            {
                container.m_haveMessage.selectedIndex = 0;
            }
            else
            {
                var str = message.Dequeue();
                container.m_haveMessage.selectedIndex = 1;
                container.m_context.m_context.text = str;
                // The text starts at the viewport's right edge. Example: width 470 and textWidth
                // 300 give endX = -(470 + 300) + 470 = -300, so over 12 seconds the text moves
                // left until its right end reaches x 0.
                var startX = container.m_context.width;
                container.m_context.m_context.x = startX;
                var endX = -(startX + container.m_context.m_context.textWidth) + 470f;
                container.m_context.m_context
                    .TweenMove(new UnityEngine.Vector2(endX, container.m_context.m_context.y), 12).OnComplete(TextMoveComplete);
            }
        }

        private void TextMoveComplete()
        {
            // Resetting to 0 before CheckMessage means the controller goes back to 1 only if
            // another text remains, which keeps the idle test in BroadCast accurate.
            container.m_haveMessage.selectedIndex = 0;
            CheckMessage();
        }


        private void BroadCast(BroadCastResponse response)
        {
            // Type 1 texts always go to history and the notification, but they scroll only when
            // their config entry has type 1.
            if (response.type == 1)
            {
                var broadCastConfig = TableManager.GetBroadCastData(response.id);
                var str = ColorQualityUtils.SetBroadCast(response);
                if (broadCastConfig.type == 1)
                {
                    message.Enqueue(str);
                }
                AddMessage(str);
                Mvc.Send(NC.PushMessage, str);
            }
            else if (response.type == 2)
            {
                message.Enqueue(response.paramsStr[0]);
                AddMessage(response.paramsStr[0]);
                Mvc.Send(NC.PushMessage, response.paramsStr[0]);
            }
            else if (response.type == 4)
            {
                // paramsStr[0] is a repeat count: "3" queues the text three times, while 0 or 1
                // queue it once; history and the notification get it only once.
                var count = Convert.ToInt32(response.paramsStr[0]);
                if (count > 1)
                {
                    for (var i = 1; i <= count; i++)
                    {
                        message.Enqueue(response.paramsStr[1]);
                    }
                }
                else
                {
                    message.Enqueue(response.paramsStr[1]);
                }

                AddMessage(response.paramsStr[1]);
                Mvc.Send(NC.PushMessage, response.paramsStr[1]);
            }
            else if (response.type == 6)
            {
                AddMessage(response.paramsStr[0]);
                message.Enqueue(response.paramsStr[0]);
                Mvc.Send(NC.PushMessage, response.paramsStr[0]);
            }

            // While a message is scrolling, nothing starts or hides here; TextMoveComplete picks
            // up the next one.
            if (container.m_haveMessage.selectedIndex == 1)
            {

            }
            else
            {
                if (message.Count > 0)
                {
                    container.m_haveMessage.selectedIndex = 0;
                }
                // When idle, this starts the next text, or just keeps the ticker hidden if the
                // queue is empty, for example after a type that queues nothing.
                CheckMessage();
            }
        }
        private void AddMessage(string str)
        {
            // At 50 entries the oldest is removed first, so a full list stays at 50; each entry
            // gets a trailing newline.
            if (DB.MainDB.messageList.Count >= 50)
            {
                DB.MainDB.messageList.RemoveAt(0);
            }
            DB.MainDB.messageList.Add(str + "\n");
        }
    }
}
