/*
 * Holds the MVC framework's state in static fields and drives the life cycle of its modules, their
 * data models and its views. Init must run first: it stores the module and view tables and indexes
 * the class-typed fields of the data class by type name. Startup then creates each missing module,
 * builds its model, publishes that model into the matching data-class field, and initialises the
 * module. TakeServer and ReconnectionTakeServer ask modules to start their server work. Reset
 * disposes views and then modules and nulls their instances but keeps the tables, so a later
 * Startup rebuilds them.
 */
using com.fentavan.mvc.core;
using com.fentavan.mvc.model;
using com.fentavan.mvc.module;
using com.fentavan.mvc.view;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Reflection;
using com.fentavan.mvc.bean;
using UnityEngine;
using com.fentavan.lang;

namespace com.fentavan.mvc{
    /// <summary>
    /// MVC上下文所有Model,View,Module,Cmd的基类
    /// </summary>
	public class Context {
		//掉线层
		public static IHoldupView holdupView;
        //场景初始化信息
		public static IViewHandler viewHanlder;
        //界面加载器
		public static IViewLoader viewLoader;
		//资源加载工具类型
		public static Type resLoaderClass;
		//模块管理器类型
		public static Type moduleMgrClass;
	    //局部数据层
	    public static Type dbClass;
		//MVC框架session缓存对象
		public static MvcSession mvcSession;
		//数据层类型映射
	    public static Dictionary<string, FieldInfo> dbTypeMap;
		//模块信息表
		public static Dictionary<string, ModuleBean> moduleBeanMap;
		//界面信息表
		public static Dictionary<string, ViewBean> viewBeanMap;
		//管理器列表
		public static List<IModel> modelList;

		// 方法:启动MVC
		public static void Init(Dictionary<string, ModuleBean> _moduleBeanMap,
	        Dictionary<string, ViewBean> _viewBeanMap,
		    Type _dbClass) {
		    //初始化字段信息
		    dbTypeMap = new Dictionary<string, FieldInfo>();
		    //设置参数
		    moduleBeanMap = _moduleBeanMap;
		    viewBeanMap = _viewBeanMap;
		    //初始化缓存单例对象
		    mvcSession = MvcSession.GetInstance();
            //获取数据类型
			dbClass = _dbClass;
            //初始化Model层或者Module层
		    modelList = new List<IModel>();
            //将所有字段转为类-字段字典(_des:extend)
            foreach (FieldInfo fieldInfo in dbClass.GetFields()) {
                // Only class-typed fields are indexed, keyed by the field type's simple name, so
                // two fields of the same type leave just the last one in the map.
                Type type = fieldInfo.FieldType;
                if (type.IsClass) {
					dbTypeMap[type.Name] = fieldInfo;
                }
            }

		}

		// 方法: 加载Model和Module类型
		public static void Startup(){
			// Modules that already have an instance are skipped, so a second Startup only
			// recreates modules whose instance Reset has cleared.
			foreach (ModuleBean moduleBean in  moduleBeanMap.Values.ToArray())
			{
				if(moduleBean.instance!=null)
					continue;
				IModule moduleInstance = (IModule)Activator.CreateInstance(moduleBean.clazz);
				moduleBean.instance = moduleInstance;
				// InitModel calls setModel on moduleBean.instance, so it has to run after the
				// instance is assigned and before Init, so the module already has its model when
				// it initialises.
				InitModel(moduleBean);
				moduleBean.instance.Init();
			}
			UnityEngine.Debug.Log("初始化mvc框架");
		}

		private static void InitModel(ModuleBean moduleBean){
			// A module with no dbClass gets no model and nothing is added to modelList.
			if (moduleBean.dbClass != null)
			{
				IModel model = (IModel)Activator.CreateInstance(moduleBean.dbClass);
				moduleBean.selfDB = model;
				modelList.Add(model);
				model.Init();
				moduleBean.instance.setModel(model);
				// When the data class has a field of the model's type, the new model is written
				// into it, which exposes the model through that field.
				if (dbTypeMap.ContainsKey(moduleBean.dbClass.Name))
				{
					dbTypeMap[moduleBean.dbClass.Name].SetValue(dbClass, model);
				}
			}
		}

		// 方法:MVC开启事务 
		public static void TakeServer(){foreach (ModuleBean moduleBean in  moduleBeanMap.Values.ToArray()){
            // The isTaskServer flag lets repeated TakeServer calls reach each module instance only
            // once.
            if (moduleBean.instance != null && !moduleBean.instance.isTaskServer){
                moduleBean.instance.TakeServer();
                moduleBean.instance.isTaskServer = true;
            }
        }}

		// 方法:MVC重连开启事务 
		public static void ReconnectionTakeServer(){foreach (ModuleBean moduleBean in  moduleBeanMap.Values.ToArray()){
            // This picks modules by isReconnectTaskServer without checking isTaskServer, so
            // modules that have already started get TakeServer called again after a reconnect.
            if (moduleBean.instance != null && moduleBean.instance.isReconnectTaskServer){
                moduleBean.instance.TakeServer();
                moduleBean.instance.isTaskServer = true;
            }
        }}

		// 方法:重置MVC 
		public static void Reset(){
			// Views are disposed before modules. A view whose Dispose throws is logged and still
			// cleared, but an exception from a module's Dispose propagates and leaves the modules
			// after it untouched.
			foreach (ViewBean viewBean in  viewBeanMap.Values.ToArray()){
		        if (viewBean.instance != null){
		            try{
		                viewBean.instance.Dispose(true);
		            }
		            catch (Exception e){
		                Debug.LogError("销毁" + viewBean.name + "报错: " + e);
		            }
		            viewBean.instance = null;
		        }
		        viewBean.selfDB = null;
		    }
		    foreach (ModuleBean moduleBean in  moduleBeanMap.Values.ToArray()){
		        if (moduleBean.instance != null){
		            moduleBean.instance.Dispose(true);
		            moduleBean.instance = null;
		        }
		        moduleBean.selfDB = null;
		    }
		}
	}
}
