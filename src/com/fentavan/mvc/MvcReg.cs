/*
 * Registers module and view types into the two bean maps that Mvc.Init passes to Init, keyed by
 * each type's full name. Registering a type again returns the existing bean and keeps its
 * settings. RegView can also link a view bean to its module bean, which InitView later uses to
 * hand the view its module and model.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.bean;
using com.fentavan.mvc.view;
using System;
using System.Collections.Generic;
using com.fentavan.lang;

namespace com.fentavan.mvc
{
    public class MvcReg
    {
        private static Dictionary<string, ModuleBean> _moduleBeanMap;
        private static Dictionary<string, ViewBean> _viewBeanMap;

        public static void Init(Dictionary<string, ModuleBean> moduleBeanMap, Dictionary<string, ViewBean> viewBeanMap)
        {
            _moduleBeanMap = moduleBeanMap;
            _viewBeanMap = viewBeanMap;
        }

        /// <summary>
        /// A null type throws. For a known type the stored bean is returned and the dbClass passed
        /// now is ignored.
        /// </summary>
        public static ModuleBean RegModule(Type clazz, Type dbClass)
        {
            if (clazz == null)
            {
                throw new Exception("注册module的时候，构造函数不能为空");
            }
            if (_moduleBeanMap.ContainsKey(clazz.FullName))
            {
                return _moduleBeanMap[clazz.FullName];
            }

            var moduleBean = new ModuleBean(clazz, dbClass);
            _moduleBeanMap[clazz.FullName] = moduleBean;
            return moduleBean;
        }

        /// <summary>
        /// The module and all of its views are registered with the same dbClass; passing no views
        /// registers only the module.
        /// </summary>
        public static void RegModuleView(Type clazz, Type dbClass, params Type[] views)
        {
            RegModule(clazz, dbClass);
            if (views == null || views.Length == 0)
            {
                return;
            }
            for (int i = 0; i < views.Length; i++)
            {
                RegView(views[i], dbClass, clazz);
            }
        }

        public static ViewBean RegView(Type clazz, Type dbClass = null, Type moduleClass = null)
        {
            ViewBean viewBean;
            if (_viewBeanMap.ContainsKey(clazz.FullName))
            {
                viewBean = _viewBeanMap[clazz.FullName];
            }
            else
            {
                viewBean = new ViewBean(clazz, dbClass);
                _viewBeanMap[clazz.FullName] = viewBean;
            }

            // Registers the module if needed, then links both ways: the module bean lists the view
            // and the view bean points to its module.
            if (moduleClass != null)
            {
                var moduleBean = RegModule(moduleClass, dbClass);
                moduleBean.viewBeans.Add(viewBean);
                viewBean.moduleBean = moduleBean;
            }

            return viewBean;
        }
    }
}
