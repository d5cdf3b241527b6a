/*
 * Builds a view instance for a ViewBean, wires it to its module and model, loads its resources,
 * then initializes and opens it. Mvc.Open creates one after setting isLoading. The view is
 * attached to the bean at once, but only ViewLoadComplete clears isLoading, so opens that arrive
 * in between are ignored.
 */
using System;
using System.Reflection;
using com.fentavan.mvc.bean;
using com.fentavan.mvc.model;
using com.fentavan.mvc.module;
using com.fentavan.mvc.view;
using com.fentavan.lang;
using UnityEngine;

namespace com.fentavan.mvc.core
{
    public class InitView
    {
        private readonly object openParam;

        public InitView(ViewBean viewBean, object openParam)
        {
            this.openParam = openParam;
            // Paired with Global.removeRef at the start of ViewLoadComplete.
            Global.addRef(this);

            // Activator.CreateInstance needs the view type to have a public parameterless
            // constructor.
            IView view = (IView)Activator.CreateInstance(viewBean.clazz);
            view.viewBean = viewBean;
            viewBean.instance = view;

            IModel model = null;
            //存在modul
            if (viewBean.moduleBean != null)
            {
                view.SetModule(viewBean.moduleBean.instance);

                //返回modul数据库
                model = viewBean.moduleBean.selfDB;

                //赋值模块中的view
                var fields = viewBean.moduleBean.clazz.GetFields();
                // GetFields lists only public fields and the test is exact type equality. The
                // first public field declared exactly as the view class receives the view, and a
                // field typed as a base class or interface is skipped.
                foreach (FieldInfo field in fields)
                {
                    if (field.FieldType == viewBean.clazz)
                    {
	                    field.SetValue(viewBean.moduleBean.instance, view);
                        break;
                    }
                }
            }
            else
            {
	            // 没有moduleBean直接创建View的model
                if (viewBean.selfDB == null && viewBean.dbClass != null)
                {
                    IModel viewModel = (IModel)Activator.CreateInstance(viewBean.dbClass);
                    Context.modelList.Add(viewModel);
                    try
                    {
                        viewModel.Init();
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(viewModel+"初始化出错");
                        Debug.LogError(e);
                    }
                    model = viewModel;
                }
            }

            //使用数据
            if (model != null && viewBean.selfDB == null)
            {
                viewBean.selfDB = model;
            }

            view.setModel(viewBean.selfDB);

            //读取view资源

            if (view.GetResPath() == null)
            {
                ViewLoadComplete(view);
            }
            else
            {
                MvcSession.GetInstance().viewLoader.Load(view,ViewLoadComplete);
            }
        }

        private void ViewLoadComplete(IView view)
        {
            Global.removeRef(this);
            // isLoading clears before Init. An exception in Init is logged, and the view is still
            // opened with the stored param.
            view.viewBean.isLoading = false;
            try
            {
                view.Init();
            }
            catch (Exception e)
            {
                Debug.LogError(view + "初始化出错");
                Debug.LogError(e);
            }

            view.Open(openParam);
        }
    }

}
