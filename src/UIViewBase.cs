/*
 * Closes a view through its owning window when the handler is a UIWindowBase, otherwise destroys
 * the view's own GameObject.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class UIViewBase : UIBase
{
    public virtual void CloseWindow()
    {
        if (handler != null)
        {
            var wnd = handler as UIWindowBase;
            if (wnd != null)
            {
                wnd.Close();
                return;
            }
        }
        Destroy(gameObject);
    }
}
