/*
 * Static helpers that open, close and look up UI views, either by registered name or by a row id
 * in the main-interface table. The id-based entry points read that row for the view name, its
 * level and its return target. OpenView(int) and IsOpenView also gate the view on the
 * function-open table and the player's unlocked main icons. A level-1 target first closes open
 * level-3, then level-2 views. GoView and JumpToView use the row's type field to decide whether a
 * parent view opens first, and problems are reported through a MessagePopupView text.
 */
using System;
using System.Linq;
using FairyGUI;
using game.tab;
using game.common;
using UnityEngine;
using com.fentavan.mvc;
using com.fentavan.mvc.view;

namespace game
{
    public class ViewControlUtils
    {

        public static T GetView<T>(string viewName)
        {
            // Hard cast of the registered view: a view of another type throws
            // InvalidCastException, and a null result stays null when T is a reference type.
            return (T)Context.viewHanlder.GetView(viewName);
        }

        /// <summary>
        /// 根据名字获取View
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public static IView GetViewByName(string viewName)
        {
            return Context.viewHanlder.GetView(viewName);
        }

        /// <summary>
        /// 打开界面，界面已打开时不重复打开
        /// </summary>
        /// <param name="viewName"></param>
        /// <param name="data"></param>
        public static void OpenView(string viewName, object data = null)
        {
            IView view = Context.viewHanlder.GetView(viewName);
            // Opens when the view is not registered or is registered but closed; on an already
            // open view nothing happens and the new data is not delivered.
            if (view == null)
                Mvc.Open(viewName, data);
            else
            {
                if(view.isOpen==false)
                    Mvc.Open(viewName, data);
            }

        }

        /// <summary>
        /// Returns null when the id has no main-interface row.
        /// </summary>
        public static string GetViewNameById(int viewId)
        {
            MainInterfaceBean table = TableManager.GetMainInterfaceData(viewId);
            if (table != null)
            {
                return table.viewName;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据ID获取View
        /// </summary>
        /// <param name="viewId"></param>
        /// <returns></returns>
        public static IView GetIViewById(int viewId)
        {

            // A null name from an unknown id is passed straight on to GetViewByName.
            return GetViewByName(GetViewNameById(viewId));
        }

        /// <summary>
        /// 通过界面Id打开相对应的界面
        /// </summary>
        /// <param name="viewId">界面Id</param>
        /// <param name="viewName">关闭相对应的界面，</param>
        /// <param name="openViewParam">打开界面传递的参数</param>
        public static void OpenView(int viewId, string viewName = "", object openViewParam = null)
        {
            MainInterfaceBean table = TableManager.GetMainInterfaceData(viewId);
            if (table != null)
            {
                GameLog.WenDebug("打开的页面名字：" + table.viewName);
                // Gating: find the first function-open row whose openView equals this id; B starts
                // as a placeholder with id 0, meaning no row gates this view and it opens freely.
                var list = TableManager.GetTable<FunctionopenBean>(L.Functionopen).Values.ToList();          

                FunctionopenBean B=new FunctionopenBean();//这个是查到当前界面对应的功能表字段
                B.id = 0;

                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j].openView == viewId)
                    {
                        B = list[j];
                        break;
                    }
                }
                bool isopen = false;
                // The view counts as unlocked only if some MainIconList entry has B's id with type
                // Functionopen; the scan goes on past a match without changing the result.
                if (B.id!=0 &&DB.MainDB.MainIconList.Count > 0)
                {
                    for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
                    {
                        if (DB.MainDB.MainIconList[i].id == B.id && DB.MainDB.MainIconList[i].type==FunctionOpenType.Functionopen)
                        {
                            isopen = true;
                        }
                    }
                }

                // A gated view that is not unlocked shows the notice and returns before any view
                // is closed or opened.
                if (isopen == false && B.id != 0)
                {
                    Mvc.Open(MessagePopupView.Name, "功能未开启。");
                    return;
                }
                                
                // Opening a level-1 view first asks the view handler to close level-3 views, then
                // level-2 views.
                if ((EType)table.lv==EType.LV1 )
                {
                    Context.viewHanlder.CloseViewByLv((int)EType.LV3);
                    Context.viewHanlder.CloseViewByLv((int)EType.LV2);
                }

                // Uses the name-based OpenView, so an already open target is not reopened; the
                // caller's view is closed only after that, and only when a non-empty name was
                // given.
                OpenView(table.viewName, openViewParam);

                if (viewName != "")
                {
                    Mvc.Close(viewName, false);
                }
            }
            else
            {
                // A missing main-interface row opens only the error popup.
                Mvc.Open(MessagePopupView.Name, "空配置，错误。");
            }
        }
        /// <summary>
        /// 跳转界面，区分有无返回及有无父界面
        /// </summary>
        public static void GoView(int viewId, object param = null, string selfView = "")
        {
            // Type 2 shows the not-opened notice, type 1 uses the parent row found through
            // returnIndex, and type -1 opens directly; any other type, a missing row, a missing
            // parent row or a level other than 1 or 2 does nothing.
            MainInterfaceBean thisData = TableManager.GetMainInterfaceData(viewId);
            if (thisData != null)
            {
                if (thisData.type == 2)
                {
                    Mvc.Open(MessagePopupView.Name, "功能未开放");
                    return;
                }
                //带返回区分
                if (thisData.type == 1)
                {
                    MainInterfaceBean father = TableManager.GetMainInterfaceData(thisData.returnIndex);
                    if (father != null)
                    {
                        // Level 2: the parent view is opened before the child, and both receive
                        // the same param.
                        if (thisData.lv == 2)
                        {
                            //有父类就先打开父类界面
                            OpenThisView(father.viewName, param);//先打开父界面
                            OpenThisView(thisData.viewName, param);
                            //如果需要关闭自己
                            if (selfView != "")
                            {
                                Mvc.Close(selfView, false);
                            }
                            // ItemGetWayView is closed on both type-1 paths, in addition to
                            // selfView.
                            Mvc.Close(ItemGetWayView.Name, false);
                            return;
                        }

                        if (thisData.lv == 1)
                        {
                            OpenThisView(thisData.viewName, param);

                            //如果需要关闭自己
                            if (selfView != "")
                            {
                                Mvc.Close(selfView, false);
                            }
                            Mvc.Close(ItemGetWayView.Name, false);
                            return;
                        }
                    }
                }

                //不带返回区分
                if (thisData.type == -1)
                {
                    // Calls Mvc.Open directly, so unlike OpenView(string) there is no check for an
                    // already open view, and ItemGetWayView is not closed here.
                    Mvc.Open(thisData.viewName, param);
                    if (selfView != "")
                    {
                        Mvc.Close(selfView, false);
                    }
                }
            }
        }
     
        /// <summary>
        /// Forwards to Mvc.Open; a null param reaches it as null in either branch.
        /// </summary>
        static void OpenThisView(string viewName, object param)
        {
            if (param != null)
            {
                Mvc.Open(viewName, param);
            }
            else
            {
                Mvc.Open(viewName, null);
            }
        }

        /// <summary>
        /// 判断是否开启某一界面，返回true，false
        /// </summary>
        public static bool JumpToView(int funId, object param = null, string selfView = "")
        {
             FunctionopenBean funTable= TableManager.GetFunctionopenData(funId);
            // The module check runs first; a locked module shows the row's ptxt text when the row
            // exists and returns false.
            if (!PlayerDeviceView.IsOpenModule(funId))
            {
                if (funTable != null)
                {
                    Mvc.Open(MessagePopupView.Name, funTable.ptxt);
                }
                return false;
            }
            if (funTable != null)
            {
                // True only means GoView was called with the row's openView id; GoView may still
                // open nothing, e.g. a type-2 row shows a notice instead.
                GoView(funTable.openView, param, selfView);
                return true;
            }
            return false;
        }


        /// <summary>
        /// 判断界面是否开启，检查界面配置表
        /// </summary>
        /// <param name="viewId"></param>
        /// <param name="viewName"></param>
        public static bool IsOpenView(int viewId, string viewName = "")
        {
            // Same gating and level closing as OpenView(int), but it reports the outcome as a
            // bool, shows the error popup for a missing row, and opens the view with no data.
            MainInterfaceBean table = TableManager.GetMainInterfaceData(viewId);
            if (table == null)
            {
                Mvc.Open(MessagePopupView.Name, "空配置，错误。");
                return false;
            }

            var list = TableManager.GetTable<FunctionopenBean>(L.Functionopen).Values.ToList();

            FunctionopenBean B = new FunctionopenBean();//这个是查到当前界面对应的功能表字段
            B.id = 0;

            for (int j = 0; j < list.Count; j++)
            {
                if (list[j].openView == viewId)
                {
                    B = list[j];
                    break;
                }
            }
            bool isopen = false;
            if (B.id != 0)
            {
                for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
                {
                    if (DB.MainDB.MainIconList[i].id == B.id && DB.MainDB.MainIconList[i].type == FunctionOpenType.Functionopen)
                    {
                        isopen = true;
                    }
                }
            }

            if (isopen == false && B.id != 0)
            {
                Mvc.Open(MessagePopupView.Name, "功能未开启。");
                return false;
            }

            if ((EType)table.lv == EType.LV1)
            {
                Context.viewHanlder.CloseViewByLv((int)EType.LV3);
                Context.viewHanlder.CloseViewByLv((int)EType.LV2);
            }

            // Returns true after this call even when the view was already open and
            // OpenView(string) skipped it.
            OpenView(table.viewName);

            if (viewName != "")
            {
                Mvc.Close(viewName, false);
            }
            return true;
        }


        /// <summary>
        /// 根据传入的表中id打开界面
        /// </summary>
        /// <param name="viewId"></param>
        public static void OpenViewById(int viewId, object data = null)
        {
            // Opens by the row's name only, with no function-open gating and no closing of other
            // levels.
            MainInterfaceBean table = TableManager.GetMainInterfaceData(System.Convert.ToInt32(viewId));
            if (table != null)
            {
                GameLog.WenDebug("打开的页面名字：" + table.viewName);
                OpenView(table.viewName, data);
            }
            else
            {
                Mvc.Open(MessagePopupView.Name, "空配置，错误。");
            }
        }
        /// <summary>
        /// 根据名字退出界面
        /// </summary>
        /// <param name="viewName"></param>
        public static void CloseViewByName(string viewName)
        {
            IView view = Context.viewHanlder.GetView(viewName);
            // Only a registered view that is currently open is closed; otherwise nothing happens.
            if (view != null)
            {
                if (view.isOpen)
                {
                    Mvc.Close(viewName, false);
                }
            }
        }

        /// <summary>
        /// 返回到返回字段的页面(办派遣)
        /// </summary>
        public static string ReturnView(string viewName)
        {
            // Scans every main-interface row and uses the first whose viewName matches; no match
            // returns null.
            var list = TableManager.GetTable<MainInterfaceBean>(L.MainInterface).Values.ToArray();

            foreach (var item in list)
            {
                if (item.viewName == viewName)
                {
                    // A returnIndex equal to EReturnView.None is logged and treated as no return
                    // target; otherwise the view name of the row at returnIndex is returned.
                    if (item.returnIndex == (int)EReturnView.None)
                    {
                        GameLog.WenDebug("配置表设置的返回界面ID不正确");
                        return null;
                    }
                    else
                    {
                        return TableManager.GetMainInterfaceData(item.returnIndex).viewName;
                    }
                }
            }
            return null;
        }

        public static void OpenAssign(string viewName)
        {
            string view = ReturnView(viewName);

            // Nothing opens when the view has no configured return target.
            if (!string.IsNullOrEmpty(view))
            {
                Mvc.Open(view);
            }
        }
        /// <summary>
        /// 适配界面遮罩
        /// </summary>
        public static Vector2 GetViewMaskSize(Vector2 view)
        {
            float width = view.x;
            float height = view.y;
            //屏幕高于标准界面
            float targetwith = (Screen.height * view.x) / Screen.width;
            if (targetwith < view.y)
            {
                //适配宽度
                float targetheight = (view.y * Screen.width) / Screen.height;
                // The check keeps width from ever being reduced.
                if (targetheight >= view.x)
                    width += (targetheight - view.x) * 0.5f * 1f;
            }
            else
            {
                //适配高度
                height += (targetwith - view.y) * 0.5f * 1f;
            }

            return new Vector2(width, height);

        }

    }
}
