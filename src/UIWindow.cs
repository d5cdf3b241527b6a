/*
 * Describes a window to show: the window prefab and type, the content prefab and type it hosts,
 * plus layer, name, title and an init argument. Show creates the window through UIManager on its
 * first call, gives it this context and the init argument, and then activates and refreshes it on
 * that call and every later one. Close forwards to the created window. The setters return the
 * context so calls can be chained before Show. UIItemContext and UIViewContext pair a component
 * type with a prefab path.
 */
using System;
using UnityEngine;





public class UIWindowContext
{
    public string windowPath;
    public Type windowType;
    public string contentPath;
    public Type contentType;
    public int layer; 
    private UIWindowBase window;

    public string WindowName { protected set; get; }

    public string WindowTitle = "标题";

    public object initArg { protected set; get; }

    /// <summary>
    /// 默认打开界面内容窗体
    /// </summary>
    /// <param name="windowType">窗口类型</param>
    /// <param name="windowPath">窗口面板路径</param>    
    /// <param name="contentType">内容的类型</param>
    /// <param name="contentPath">内容的预制件路径</param>
    /// <param name="layer">面板层级</param>
    public UIWindowContext(Type windowType, string windowPath, Type contentType, string contentPath, int layer = 3,string windowName = null) 
    {
        this.windowType = windowType;
        this.contentType = contentType;
        this.windowPath = windowPath;
        this.contentPath = contentPath;
        this.layer = layer;
        // A null name falls back to the type name, so typeof(UIWindow0) gives "UIWindow0", while
        // an empty string is kept as given.
        this.WindowName = windowName == null ? windowType.Name : windowName;
    }

    /// <summary>
    /// 自定义的UI内容
    /// </summary>
    /// <param name="windowType"></param>
    /// <param name="windowPath"></param>
    /// <param name="viewContext"></param>
    /// <param name="layer"></param>
    public UIWindowContext(Type windowType, string windowPath, UIViewContext viewContext, int layer  = 3, string windowName = null)
    {
        this.windowType = windowType;
        this.windowPath = windowPath;
        // viewContext is dereferenced here, so it must not be null.
        this.contentPath =    viewContext.path ;
        this.contentType =   viewContext.type ;
        this.layer = layer;
        this.WindowName = windowName == null ? windowType.Name : windowName;
    }

    public virtual UIWindowContext SetInitArg(object initArg)
    {
        // Init receives this value only once, when Show first creates the window, so it has to be
        // set before that first Show.
        this.initArg = initArg;
        return this;
    }

    public virtual UIWindowContext SetWindowName(string name)
    {
        this.WindowName = name;
        return this;
    }

    public virtual UIWindowContext SetWindowTitle(string name)
    {
        this.WindowTitle = name;
        return this;
    }

    public void Show(object arg = null)
    {
        // Before UIManager.InitModule has run, Show silently does nothing.
        if (UIManager.instance == null) return;

        if (window == null)
        {
            //创建UI实例
            window = UIManager.instance.GetWindow(windowType, windowPath, layer);
            // The context is attached before Init so the window can read name, title and content
            // paths while it initialises.
            window.SetContext(this);
            window.Init(initArg);
        }
        // Activating on every call brings back a window that was hidden. arg goes to Refresh on
        // every call, separately from initArg.
        window.gameObject.SetActive(true);
        window.Refresh(arg);
    }

    public void Close(params object[] args)
    {
        if (window != null)
        {
            window.Close(args);
           
        }
        else
        {
            // This is reached when Show has never created a window for this context.
            Debug.LogError("窗体已经关闭");
        }
    }

   
}


public class UIItemContext
{
    public string path;
    public Type type;

    public UIItemContext(Type type, string path)
    {
        this.type = type;
        this.path = path;
    }

}


public class UIViewContext
{
    public string path;
    public Type type;

    public UIViewContext(Type type,string path)
    {
        this.type = type;
        this.path = path;
    }
}
