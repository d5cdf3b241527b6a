/*
 * Shows queued text messages in batches of up to ten. AddMessage queues a message and, when
 * nothing is pending or playing, starts a delay timer; EndWait then moves a batch into middle, and
 * AddPopupItem adds one row per short timer. After the last row, the m_popupMove transition plays
 * and a pooled point object tweens from each row to a fixed spot. EndPopupMessage resets the state
 * and starts the next batch if messages remain.
 */
using com.fentavan;
using com.fentavan.mvc;
using FairyGUI;
using game.proto;
using Script.core.u3d.tick;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class TextPopupView : game.fairy.FairyBaseView<game.ui.TextPopup.UI_TextPopupView, object, object>
    {
        public static readonly string Name = typeof(TextPopupView).FullName;
        /// <summary>
        /// Pool of point objects; GetItemPoint takes from it and PutItemPoint returns to it.
        /// </summary>
        private Queue<game.ui.TextPopup.UI_ItemPoint> freeItemPoints = new Queue<game.ui.TextPopup.UI_ItemPoint>();
        /// <summary>
        /// Messages waiting for a later batch.
        /// </summary>
        private Queue<string> messages = new Queue<string>();
        /// <summary>
        /// The current batch, not yet added to the list.
        /// </summary>
        private Queue<string> middle = new Queue<string>();
        /// <summary>
        /// Rows currently shown; ItemRenderer reads from it by index.
        /// </summary>
        private List<string> list = new List<string>();
        /// <summary>
        /// -1 means no timer is pending; the two timer ids and the playing transition together
        /// decide whether AddMessage starts a batch.
        /// </summary>
        private int waitTick = -1;
        private int waitAddItemTick = -1;
        private int waitDelay = 250;
        private int waitAddItemDelay = 10;
        public TextPopupView()
            : base()
        {
            this.isCloseDestroy = false;
            this.resPath = "ui/TextPopup";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Tip_Layer;
        }

        public override void Init()
        {
            game.ui.TextPopup.TextPopupBinder.BindAll();
            InitContainer(game.ui.TextPopup.UI_TextPopupView.CreateInstance());
            OnMvc(NC.AddPopupText, AddMessage);
            container.m_list.itemRenderer = ItemRenderer;
        }

        private void ItemRenderer(int index, GObject item)
        {
            string str = list[index];
            FairyILRObject.Cast<game.ui.TextPopup.UI_TextPopupItem>(item).m_content.text = str;
        }

        private void AddMessage(object message)
        {
            messages.Enqueue(message.ToString());
            // While any stage is busy the message only waits in the queue; EndPopupMessage
            // schedules it later.
            if (waitAddItemTick != -1 || waitTick != -1 || container.m_popupMove.playing)
            {
                return;
            }
            waitTick = UnityTick.timer.DoOnce(waitDelay, EndWait);
        }

        private void EndWait()
        {
            // Returns without changing the timer ids.
            if (messages.Count <= 0)
            {
                return;
            }

            // Caps a batch at 10; with 13 queued, 10 go now and 3 wait for the next batch.
            int count = Mathf.Min(10, messages.Count);
            for (int i = 0; i < count; i++)
            {
                middle.Enqueue(messages.Dequeue());
            }
            container.m_list.visible = true;
            waitAddItemTick = UnityTick.timer.DoOnce(waitAddItemDelay, AddPopupItem, waitAddItemTick);
        }

        private void AddPopupItem()
        {
            // EndWait always moves at least one message, so middle is not empty on the first call.
            list.Add(middle.Dequeue());
            container.m_list.numItems = list.Count;
            if (middle.Count > 0)
            {
                waitAddItemTick = UnityTick.timer.DoOnce(waitAddItemDelay, AddPopupItem, waitAddItemTick);
                return;
            }
            // Runs once middle is empty; EndPopupMessage is called when the transition completes.
            container.m_popupMove.Play(EndPopupMessage);

            for (int i = 0; i < list.Count; i++)
            {
                GObject child = container.m_list.GetChildAt(i);
                string text = list[i];
                game.ui.TextPopup.UI_ItemPoint point = GetItemPoint();
                container.AddChild(point);
                point.visible = true;
                // Puts the point at its row's position converted into the container's coordinates.
                point.xy = container.m_list.TransformPoint(child.xy, container);
                if (text.IndexOf("x") == -1)
                {
                    // The point is stored as user data so EndPopupPoint can return it to the pool.
                    point.TweenMove(new Vector2(497.0f, 72.0f), 1.1f).OnComplete(EndPopupPoint).SetUserData(point);
                }
                else
                {
                    point.TweenMove(new Vector2(497.0f, 72.0f), 1.1f).OnComplete(EndPopupPoint).SetUserData(point);
                }
            }
        }

        private void EndPopupMessage()
        {
            // Clears both ids so AddMessage can schedule again.
            waitTick = -1;
            waitAddItemTick = -1;
            container.m_list.numItems = 0;
            list.Clear();
            middle.Clear();
            container.m_list.visible = false;
            // Messages that arrived during the batch start the next one after the same delay.
            if (messages.Count > 0)
            {
                waitTick = UnityTick.timer.DoOnce(waitDelay, EndWait);
            }
        }

        private void EndPopupPoint(GTweener tweener)
        {
            game.ui.TextPopup.UI_ItemPoint ip = FairyILRObject.Cast<game.ui.TextPopup.UI_ItemPoint>(tweener.userData);
            ip.visible = false;
            PutItemPoint(ip);
        }

        public override void OnClose()
        {
            // Cancels pending timers and drops all queued and shown text, so nothing carries over
            // to the next open.
            UnityTick.timer.ClearTimer(waitTick);
            UnityTick.timer.ClearTimer(waitAddItemTick);
            waitTick = -1;
            waitAddItemTick = -1;
            messages.Clear();
            list.Clear();
            middle.Clear();
            container.m_list.numItems = 0;
            container.m_popupMove.Stop();
            for (int i = 0; i < container.numChildren; i++)
            {
                // Children that cast to a point are returned to the pool.
                var child = FairyILRObject.Cast<game.ui.TextPopup.UI_ItemPoint>(container.GetChildAt(i));
                if (child != null)
                {
                    PutItemPoint(child);
                }
            }
        }

        private void PutItemPoint(game.ui.TextPopup.UI_ItemPoint item)
        {
            item.visible = false;
            freeItemPoints.Enqueue(item);
        }

        private game.ui.TextPopup.UI_ItemPoint GetItemPoint()
        {
            // Creates a new point only when the pool is empty.
            if (freeItemPoints.Count <= 0)
            {
                return game.ui.TextPopup.UI_ItemPoint.CreateInstance();
            }
            else
            {
                return freeItemPoints.Dequeue();
            }
        }
    }
}
