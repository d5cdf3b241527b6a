/*
 * Window whose content root is its own transform after base initialisation.
 */
using UnityEngine;

public class UIWindow0 : UIWindowBase
{
    /// <summary>
    /// 这种窗口比较简单，初始化后就内容区域资质
    /// </summary>
    public override void Init(object arg)
    {
        base.Init(arg);
        contentRoot = transform;
    }
}
