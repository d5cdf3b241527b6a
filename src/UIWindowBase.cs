/*
 * Window shell that loads its content view lazily. The first Refresh starts an asynchronous load
 * of the context's content type and path under contentRoot, then initializes the result, sets this
 * window as its handler and refreshes it; later refreshes go straight to the loaded content.
 */
using FairyGUI;
using UnityEngine;
using XLua;

[Hotfix]
public class UIWindowBase : UIBase
{
    private UIWindowContext m_Context;

    protected Transform contentRoot;
    private UIBase m_Content;

    protected object refreshArg;
    private bool isLoadingView = false;
    public UIWindowContext context
    {
        protected set { m_Context = value; }
        get { return m_Context; }
    }

    public UIBase content
    {
        private set { m_Content = value; }
        get { return m_Content; }
    }

    public virtual void SetContext(UIWindowContext context)
    {
        // Must run before the first Refresh, since the load reads context.contentType and
        // contentPath.
        this.context = context;
        gameObject.name = context.WindowName;
    }

    public override void Init(object arg)
    {
        base.Init(arg);
    }

    public override void Refresh(object arg)
    {
        refreshArg = arg;
        if (content != null)
        {
            content.Refresh(refreshArg);
        }
        else
        {
            // Refreshes arriving during the load only update refreshArg, so the callback applies
            // the latest argument.
            if (isLoadingView)
            {
                return;
            }

            isLoadingView = true;
            UIManager.instance.GetUIBaseAsy(context.contentType, context.contentPath, contentRoot, delegate (UIBase res)
            {
                content = res;
                content.Init(null);
                content.SetHandler(this);
                content.Refresh(refreshArg);
                isLoadingView = false;
            });
        }
    }

    public virtual void SetTitle(string title)
    {
    }

    public virtual void Close(params object[] args)
    {
        Destroy(gameObject);
    }

    public virtual void SetContentSize(Vector2 size)
    {

    }
}
