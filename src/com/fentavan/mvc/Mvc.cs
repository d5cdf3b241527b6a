/*
 * Static entry point that opens, closes and looks up registered views by type full name, and
 * dispatches string-named notices to listeners. Init must run first: it creates the bean
 * dictionaries and hands the same instances to Context and MvcReg, so beans registered through
 * MvcReg are the ones found here. Opening a view with no instance hands it to InitView, which
 * builds, loads and then opens it, and later opens reuse that instance. Listeners live in two
 * maps, one persistent and one emptied per notice by its next Send, plus a record of known
 * delegates that Once uses to refuse duplicates.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.bean;
using com.fentavan.mvc.core;
using com.fentavan.mvc.module;
using com.fentavan.mvc.view;
using System;
using System.Collections.Generic;

namespace com.fentavan.mvc
{
    public class Mvc
    {
        /// <summary>
        /// Both bean maps are keyed by type full name and are the same instances that Context and
        /// MvcReg receive in Init.
        /// </summary>
        private static Dictionary<string, ModuleBean> moduleBeanMap;
        private static Dictionary<string, ViewBean> viewBeanMap;
        /// <summary>
        /// Maps a notice name to its combined multicast delegate. An entry is dropped when its last
        /// listener goes, so a missing key means no listeners.
        /// </summary>
        private static Dictionary<string, ListenerMvcEvent> mvcEventDic;
        /// <summary>
        /// Listeners here fire only on the next Send of their notice, which then removes the whole
        /// entry.
        /// </summary>
        private static Dictionary<string, ListenerMvcEvent> onceMvcEventDic;
        /// <summary>
        /// Used as a set of every delegate currently added by On or Once. Delegate equality
        /// compares target and method, so passing the same method on the same object again counts
        /// as the same key.
        /// </summary>
        private static Dictionary<ListenerMvcEvent, ListenerMvcEvent> eventListenerDic;

        /// <summary>
        /// Calling this again replaces all five maps, so earlier registrations and listeners are no
        /// longer reachable from here. Every other member reads these maps and throws
        /// NullReferenceException if it runs before Init.
        /// </summary>
        public static void Init(IViewHandler viewHandler, IViewLoader viewLoader, Type dbClass, Type modulesClass)
        {
            Context.viewLoader = viewLoader;
            Context.viewHanlder = viewHandler;
            MvcSession.GetInstance().viewLoader = viewLoader;

            moduleBeanMap = new Dictionary<string, ModuleBean>();
            viewBeanMap = new Dictionary<string, ViewBean>();
            mvcEventDic = new Dictionary<string, ListenerMvcEvent>();
            onceMvcEventDic = new Dictionary<string, ListenerMvcEvent>();
            eventListenerDic = new Dictionary<ListenerMvcEvent, ListenerMvcEvent>();

            Context.Init(moduleBeanMap, viewBeanMap, dbClass);
            MvcReg.Init(moduleBeanMap, viewBeanMap);
        }

        /// <summary>
        /// The key is the type's full name, which is how MvcReg stores views.
        /// </summary>
        public static void Open(Type type, object param = null)
        {
            Open(type.FullName, param);
        }

        /// <summary>
        /// A view whose instance InitView has already attached but which is still loading counts as
        /// not open.
        /// </summary>
        public static bool IsOpen(string windowName)
        {
            if (!viewBeanMap.ContainsKey(windowName))
            {
                return false;
            }
            ViewBean viewBean = viewBeanMap[windowName];
            if (viewBean == null)
            {
                return false;
            }
            if (viewBean.isLoading)
            {
                return false;
            }
            if (viewBean.instance == null)
            {
                return false;
            }
            return viewBean.instance.isOpen;
        }

        /// <summary>
        /// Returns null for an unregistered name instead of throwing.
        /// </summary>
        public static ViewBean Get(string name)
        {
            if (viewBeanMap.ContainsKey(name))
            {
                return viewBeanMap[name];
            }
            return null;
        }

        /// <summary>
        /// An unregistered name returns without a message, while a key mapped to null logs an
        /// error. isLoading is set before InitView starts, so calls that arrive while resources
        /// load are ignored and their param is dropped. InitView clears the flag in its completion
        /// callback. An instance that is already open is left alone and does not receive the new
        /// param.
        /// </summary>
        public static void Open(string view, object param = null)
        {
            if (!viewBeanMap.ContainsKey(view))
            {
                return;
            }
            var viewBean = viewBeanMap[view];
            if (viewBean == null)
            {
                UnityEngine.Debug.LogError(view + "openView方法必须通过MvcReg进行注册");
                return;
            }
            if (viewBean.isLoading)
            {
                return;
            }
            if (viewBean.instance == null)
            {
                viewBean.isLoading = true;
                new InitView(viewBean, param);
            }
            else
            {
                if (!viewBean.instance.isOpen)
                {
                    viewBean.instance.Open(param);
                }
            }
        }

        public static void Close(Type type, bool isDispose = false)
        {
            Close(type.FullName, isDispose);
        }

        /// <summary>
        /// With isDispose the instance is disposed instead of closed; BasicView.Dispose closes an
        /// open view first and detaches it from its bean, so the next Open builds a new instance. A
        /// bean without an instance returns with no message.
        /// </summary>
        public static void Close(string view, bool isDispose = false)
        {
            if (!viewBeanMap.ContainsKey(view))
            {
                UnityEngine.Debug.LogError("Close View方法必须通过MvcReg进行注册");
                return;
            }
            ViewBean viewBean = viewBeanMap[view];
            if (viewBean.instance == null)
            {
                return;
            }
            if (isDispose)
            {
                viewBean.instance.Dispose(null);
            }
            else
            {
                viewBean.instance.Close();
            }
        }

        /// <summary>
        /// Unlike Close, a missing instance is logged as an error, and the view is always disposed,
        /// with true as the argument.
        /// </summary>
        public static void CoerceCloseView(string view)
        {
            if (!viewBeanMap.ContainsKey(view))
            {
                UnityEngine.Debug.LogError("CoerceCloseView方法必须通过MvcReg进行注册");
                return;
            }
            ViewBean viewBean = viewBeanMap[view];
            if (viewBean.instance == null)
            {
                UnityEngine.Debug.LogError("View无引用");
                return;
            }
            viewBean.instance.Dispose(true);
        }

        /// <summary>
        /// Persistent listeners run first inside a try/catch that logs the notice name and the
        /// exception. Then the once listeners run, their entry is removed, and each delegate in
        /// their invocation list leaves eventListenerDic, so it can be registered with Once again.
        /// </summary>
        public static void Send(string notice, object param = null)
        {
            if (mvcEventDic.ContainsKey( notice) )
            {
                try
                {
                    mvcEventDic[notice](param);
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError(notice + "事件派发出错Send");
                    UnityEngine.Debug.LogError(e);
                }
            }
            if (onceMvcEventDic.ContainsKey(notice))
            {
                ListenerMvcEvent onceEvent = onceMvcEventDic[notice];
                onceEvent(param);
                onceMvcEventDic.Remove(notice);
                foreach (Delegate d in onceEvent.GetInvocationList())
                {
                    eventListenerDic.Remove((ListenerMvcEvent)d);
                }
            }
        }

        /// <summary>
        /// On does not consult eventListenerDic, so adding the same delegate twice makes it run
        /// twice per Send. For example, On("a", f) twice gives a two-entry invocation list, and one
        /// Off("a", f) removes one entry. Registering with On also makes a later Once of that
        /// delegate be refused, for any notice.
        /// </summary>
        public static void On(string notice, ListenerMvcEvent mvcEvent)
        {
            eventListenerDic[mvcEvent] = mvcEvent;
            if (mvcEventDic.ContainsKey(notice))
            {
                mvcEventDic[notice] = mvcEventDic[notice] += mvcEvent;
            }
            else
            {
                mvcEventDic[notice] = mvcEvent;
            }
        }

        /// <summary>
        /// Delegate removal takes out the last matching entry. When the list empties the result is
        /// null and the key is dropped, so Send's ContainsKey test still means that listeners
        /// exist.
        /// </summary>
        public static void Off(string notice, ListenerMvcEvent mvcEvent)
        {
            if (mvcEventDic.ContainsKey(notice))
            {
                mvcEventDic[notice] = mvcEventDic[notice] -= mvcEvent;
                if (mvcEventDic[notice] == null)
                {
                    mvcEventDic.Remove(notice);
                }
            }
            if (eventListenerDic.ContainsKey(mvcEvent))
            {
                eventListenerDic.Remove(mvcEvent);
            }
        }

        /// <summary>
        /// A delegate already known from On or Once under any notice is rejected with a logged
        /// error.
        /// </summary>
        public static void Once(string notice, ListenerMvcEvent mvcEvent)
        {
            if (eventListenerDic.ContainsKey(mvcEvent))
            {
                UnityEngine.Debug.LogError(notice + " Once mvcEvent " + mvcEvent + " 重复监听了");
                return;
            }
            eventListenerDic[mvcEvent] = mvcEvent;
            if (onceMvcEventDic.ContainsKey(notice))
            {
                onceMvcEventDic[notice] = onceMvcEventDic[notice] += mvcEvent;
            }
            else
            {
                onceMvcEventDic[notice] = mvcEvent;
            }
        }

        /// <summary>
        /// Works like Off, but on the once map.
        /// </summary>
        public static void OffOnce(string notice, ListenerMvcEvent mvcEvent)
        {
            if (onceMvcEventDic.ContainsKey(notice))
            {
                onceMvcEventDic[notice] = onceMvcEventDic[notice] -= mvcEvent;
                if (onceMvcEventDic[notice] == null)
                {
                    onceMvcEventDic.Remove(notice);
                }
            }
            if (eventListenerDic.ContainsKey(mvcEvent))
            {
                eventListenerDic.Remove(mvcEvent);
            }
        }


        /// <summary>
        /// Clears all listeners but leaves the view and module bean maps untouched, then calls
        /// Context.Reset.
        /// </summary>
        public static void Reset()
        {
            onceMvcEventDic.Clear();
            mvcEventDic.Clear();
            eventListenerDic.Clear();
            Context.Reset();
        }
    }
}
