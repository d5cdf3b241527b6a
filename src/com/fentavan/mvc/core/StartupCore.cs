/*
 * Keeps references to the module and view bean maps passed to its constructor; its only method,
 * startup, is private and has an empty body.
 */
using System.Collections.Generic;
using com.fentavan.mvc.bean;
using com.fentavan.mvc.core;

namespace com.fentavan.mvc.core
{
	public class StartupCore
    {
        private Dictionary<string,ModuleBean> moduleBeanMap;
        private Dictionary<string, ViewBean> viewBeanMap;
	    public StartupCore(Dictionary<string,ModuleBean> moduleBeanMap,Dictionary<string, ViewBean> viewBeanMap)
	    {
	        this.moduleBeanMap = moduleBeanMap;
	        this.viewBeanMap = viewBeanMap;
        }

        private void startup()
        {
        }
	}
}
