/*
 * Base record of a registered type: its Type, its full name used as the lookup key, and the live
 * instance once one is created.
 */
using System;

namespace com.fentavan.mvc.bean
{
    public class BasicBean<C, T>
    {
        public T instance;
        public int id;
        public string name;
        public Type clazz;
        public System.Object type;
        //是否初始化对象
        public bool needInit;
        //配置
        public C config;

        public BasicBean(Type clazz)
        {
            name = clazz.FullName;
            this.clazz = clazz;
        }
    }
}
