/*
 * A game module that builds the UI root on its first InitModule and publishes itself through the
 * static instance, which stays null until then. Windows are instantiated from a prefab path under
 * the root's transform for their layer, and other UI parts are instantiated under a given parent.
 * In both cases the requested component type is added to the new object. PendingFGUI keeps a
 * running count and, through a coroutine on Main, opens EmptyView while the count is nonzero and
 * closes it when the count is zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.fentavan.mvc;
using game;

/// <summary>
/// UI管理器 主要用于创建界面
/// </summary>
public class UIManager : GameModuleBase
{ 
    public static UIManager instance { private set; get; }




    public UIRoot Root { private set; get; } //UI界面的根节点



    public override void InitModule(params object [] args)
    {              
        // This guard makes repeated calls do nothing, so only one UIRoot is ever created.
        if (IsInit) return;

        IsInit = true;

        instance = this;

        this.CreateUIRoot();
    }


    private void CreateUIRoot()
    {
        //创建一个画布

        Root = ResourcesManager.CreateGameObject("uiframe/UIRoot.prefab", null, false).AddComponent<UIRoot>();
        Root.gameObject.name = "UIRoot";
        // The object is named before Init runs, so Init sees the final name.
        Root.Init();
    }

    public UIWindowBase GetWindow(Type windowType,string path, int layer)
    {
        var root = Root.GetLayerRoot(layer);
        var rect = ResourcesManager.CreateGameObject(path, root, false);
        // AddComponent attaches the component either way, but the `as` cast yields null when
        // windowType does not derive from UIWindowBase.
        return rect.AddComponent(windowType) as UIWindowBase;
    }
    
    public UIBase GetUIBase(Type type, string path, Transform parent)
    {
        var rect = ResourcesManager.CreateGameObject(path, parent, false);
        return rect.AddComponent(type) as UIBase;
    }


    public void GetUIBaseAsy(Type type, string path, Transform parent,Action<UIBase> callback)
    {
        var rect = ResourcesManager.CreateGameObject(path, parent, false);
        var uibase = rect.AddComponent(type) as UIBase;
        // The callback is invoked right away, inside this call, with the newly added component.
        callback(uibase);
    }

    private int uguiCount = 0;
    public virtual void PendingFGUI(int value)
    {
        // Callers add positive or negative values. For example, +1, +1, -1 leaves 1 and keeps
        // EmptyView open, and a further -1 brings it to 0 and closes the view.
        uguiCount += value;

        Main.instance.StartCoroutine(CheckDelay());
    }

    IEnumerator CheckDelay()
    { 

        // The coroutine runs up to its first yield inside StartCoroutine, so the open or close
        // happens during the PendingFGUI call.
        if (uguiCount == 0)
        {
            Mvc.Close(EmptyView.Name, false); //数量是0 则关闭防呆界面
        }
        else
        {
            Mvc.Open(EmptyView.Name, null); //打开防呆界面
        }


        yield return null;
    }


    public bool IsUIOpen(string key)
    {
        return false;
    }

    public void OpenUI(string key , string arg)
    {
        
    }

    public void CloseUI(string key)
    {

    }

}
