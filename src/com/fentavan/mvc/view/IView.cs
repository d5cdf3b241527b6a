/*
 * Contract a view fulfils for Mvc, InitView and BaseViewHandler: its bean, level, layer, open
 * state, resource path, module and container links, and its open and close hooks.
 */
using System;
using com.fentavan.mvc.bean;
using com.fentavan.mvc.core;
using com.fentavan.mvc.module;

namespace com.fentavan.mvc.view
{
    public interface IView : IBasicCore
    {
        ViewBean viewBean { get; set; }

        void Start();

        int lv { get; set; }

        bool isOpen { get; set; }

        bool openFlag { get; set; }

        string layer { get; set; }

        string GetResPath();

        void SetModule(IModule module);

        void InitContainer(Object container);

        Object GetContainer();

        void OnOpen(object param);

        void OnClose();

        void Open(object param = null);

        void Close();
    }
}
