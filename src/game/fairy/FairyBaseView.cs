/*
 * Base class for FairyGUI views that records each MVC event, network command and click listener
 * registered through its helpers, so they can be detached together. OnMvc, onCmd and OnClick each
 * subscribe a handler and store it in a dictionary; Close walks those dictionaries to unsubscribe
 * before closing the base view, and Dispose empties them and disposes the container. The mask
 * helpers insert a shaded graph, 750 by 1334 by default, beneath the view's other children.
 */
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using com.fentavan.mvc.view;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using Script.core.fairy.mvc;
using Script.core.fairy;

namespace game.fairy
{
    /// <summary>
    /// 需要先调用show，再调用init
    /// </summary>
    public class FairyBaseView<C, D, M> : BasicView<C, D, M>
        where C : GComponent
        where D : class
    {
        protected readonly NetWebSocket netWebSocket;
        protected readonly FairyMvcSession fairyMvcSession;
        /// <summary>
        /// 存储注册的net监听
        /// </summary>
        protected readonly Dictionary<short, CmdResponse> cmdResponseDic;
        /// <summary>
        /// 存储注册的MVCEvent监听
        /// </summary>
        protected readonly Dictionary<string, ListenerMvcEvent> mvcDic;

        /// <summary>
        /// Maps each click callback to the listener it was added to, so OffClick and Close can
        /// remove it without the caller passing the listener again.
        /// </summary>
        protected readonly Dictionary<EventCallback1, EventListener> callBack1Dic;
        public FairyBaseView() : base()
        {
            fairyMvcSession = FairyMvcSession.instance;
            netWebSocket = fairyMvcSession.netWebSocket;
            cmdResponseDic = new Dictionary<short, CmdResponse>();
            mvcDic = new Dictionary<string, ListenerMvcEvent>();
            callBack1Dic = new Dictionary<EventCallback1, EventListener>();
        }

        /// <summary>
        /// 监听MVC事件
        /// </summary>
        public void OnMvc(string notice, ListenerMvcEvent mvcEvent)
        {
            // Keyed by notice only: a second handler for the same notice is logged and ignored
            // rather than subscribed.
            if (mvcDic.ContainsKey(notice))
            {
                UnityEngine.Debug.LogError(notice + "OnMvc重复添加:" + this.ToString());
                return;
            }
            mvcDic[notice] = mvcEvent;
            Mvc.On(notice, mvcEvent);
        }

        /// <summary>
        /// 移除MVC事件监听
        /// </summary>
        public void OffMvc(string notice, ListenerMvcEvent mvcEvent)
        {
            // Unsubscribes the given handler even when it was never recorded, then drops whatever
            // entry the notice has.
            Mvc.Off(notice, mvcEvent);
            if (mvcDic.ContainsKey(notice))
            {
                mvcDic.Remove(notice);
            }
        }

        /// <summary>
        /// 监听net
        /// </summary>
        public void onCmd(short cmd, CmdResponse cmdResponse)
        {
            // One handler per command code; a repeat registration logs an error and leaves the
            // first handler in place.
            if (cmdResponseDic.ContainsKey(cmd))
            {
                UnityEngine.Debug.LogError(cmd + "onCmd重复添加:" + this.ToString());
                return;
            }
            netWebSocket.AddCmdListener(cmd, cmdResponse);
            cmdResponseDic[cmd] = cmdResponse;
        }

        /// <summary>
        /// 删除net监听
        /// </summary>
        public void offCmd(short cmd, CmdResponse cmdResponse)
        {
            netWebSocket.RemoveCmdListener(cmd, cmdResponse);
            if (cmdResponseDic.ContainsKey(cmd))
            {
                cmdResponseDic.Remove(cmd);
            }
        }

        #region ==============FairyGUI常用方法===================
        /// <summary>
        /// 添加点击回调
        /// </summary>
        public void OnClick(EventListener eventListener, EventCallback1 callback)
        {
            eventListener.Add(callback);
            // Adding the same callback twice keeps only the latest listener, since the map is
            // keyed by callback.
            callBack1Dic[callback] = eventListener;
        }
        /// <summary>
        /// 移除点击回调
        /// </summary>
        public void OffClick(EventCallback1 callback)
        {
            if (callBack1Dic.ContainsKey(callback))
            {
                callBack1Dic[callback].Remove(callback);
                callBack1Dic.Remove(callback);
            }
        }       
        #endregion

        #region ==========override==============       
        public override void Close()
        {
            // ToArray snapshots the entries before listeners are removed. Command and click
            // entries stay recorded until Dispose clears them, while MVC entries are removed as
            // they are detached.
            foreach (var kv in cmdResponseDic.ToArray())//不加ToArray会出现Collection  was modified; enumeration operation may not execute.的报错
            {
                netWebSocket.RemoveCmdListener(kv.Key, kv.Value);
            }
            if (callBack1Dic.Count > 0)
            {
                foreach (var kv in callBack1Dic.ToArray())
                {
                    kv.Value.Remove(kv.Key);
                }
            }
            if (mvcDic.Count > 0)
            {
                foreach (var kv in mvcDic.ToArray())
                {
                    Mvc.Off(kv.Key, kv.Value);
                    mvcDic.Remove(kv.Key);
                }
            }
            base.Close();
        }

        public override void Dispose(object o = null)
        {
            // Only empties the records and unsubscribes nothing, so detaching the listeners relies
            // on Close having run first.
            if (cmdResponseDic.Count > 0)
            {
                cmdResponseDic.Clear();
            }
            if (callBack1Dic.Count > 0)
            {
                callBack1Dic.Clear();
            }
            if (mvcDic.Count > 0)
            {
                mvcDic.Clear();
            }
            base.Dispose(o);
            container.Dispose();
        }
        #endregion

        #region 显示黑色半透明遮罩
        public void showBgMask(float alpha = 0.8f, int x = 0, int y = 0, int wide = 750, int height = 1334)
        {
            GGraph ggraph = FairyDisplayUitls.CreateGGraph(alpha, x, y, wide, height);
            // Index 0 puts the mask behind every existing child of the container.
            container.AddChildAt(ggraph, 0);
        }

        public void showBgMaskCanClose(float alpha = 0.8f, int x = 0, int y = 0, int wide = 750, int height = 1334)
        {
            GGraph ggraph = FairyDisplayUitls.CreateGGraph(alpha, x, y, wide, height);
            container.AddChildAt(ggraph, 0);
            // Clicking the mask closes the view, and the click is recorded so Close detaches it.
            OnClick(ggraph.onClick, closeView);
        }
        #endregion

        private void closeView(EventContext context)
        {
            Close();
        }
    }
}
