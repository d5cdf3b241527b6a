/*
 * Base for UI components. Subclasses override Init, Refresh and the SetSize methods, which do
 * nothing here; the one exception is Init, which sets isInit.
 */
using UnityEngine;

public class UIBase : MonoBehaviour
{

    /// <summary>
    /// 是否初始化
    /// </summary>
    bool _isInit = false;
    public bool isInit { get { return _isInit; } protected set { _isInit = value; } }
    object _handler;
    /// <summary>
    /// Stored untyped and set only through SetHandler or a subclass.
    /// </summary>
    public object handler { get { return _handler; } protected set { _handler = value; } }

    public virtual void SetHandler(object handler)
    {
        this.handler = handler;
    }

    /// <summary>
    /// isInit becomes true only here, so an override that skips base.Init leaves it false.
    /// </summary>
    public virtual void Init(object arg)
    {
        isInit = true;
    }

    public virtual void Refresh(object arg)
    {
    }

    public virtual void SetSize(Vector2 size)
    {
    }

    public virtual void SetSizeX(float x)
    {
    }

    public virtual void SetSizeY(float y)
    {
    }
}
