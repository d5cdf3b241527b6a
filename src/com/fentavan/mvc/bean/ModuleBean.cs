/*
 * Module descriptor that extends BasicBean with the module's data model, its model type and a list
 * of view beans, which starts empty.
 */
using System;
using System.Collections;
using com.fentavan.mvc.model;
using com.fentavan.mvc.module;

namespace com.fentavan.mvc.bean {
    public class ModuleBean : BasicBean<ModuleConfig, IModule> {
        public IModel selfDB;
        public Type dbClass;
        public ArrayList viewBeans;

        public ModuleBean(Type clazz, Type dbClass) : base(clazz) {
            viewBeans = new ArrayList();
            this.dbClass = dbClass;
        }
    };
}
