using com.fentavan.mvc.core;
using com.fentavan.mvc.model;
using com.fentavan.mvc.module;
using com.fentavan.mvc.view;

using com.fentavan.mvc.bean;
using UnityEngine;
using com.fentavan.lang;

namespace com.fentavan.mvc{
    /// <summary>
    /// MVC主类文件
    /// 主要用于初始化MVC
    /// </summary>
    public class ASFrameMVC
    {
        /// <summary>
        /// 初始化Model和View实例
        /// 主要用于注册回调命令
        /// </summary>
        public void init()
        {
        }
    }
}
