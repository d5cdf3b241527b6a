/*
 * View descriptor that extends BasicBean with its data model, its model type, a loading flag and
 * the module bean that owns it.
 */
using System;
using com.fentavan.mvc.model;
using com.fentavan.mvc.view;

namespace com.fentavan.mvc.bean {
    public class ViewBean : BasicBean<ViewConfig, IView> {
        public IModel selfDB;
        public Type dbClass;
        public Boolean isLoading;
        public ModuleBean moduleBean;

        public ViewBean(Type clazz, Type dbClass) : base(clazz) {
            this.dbClass = dbClass;
        }
    }
}
