/*
 * Base for fighter components: Init stores the owning Fighter for subclasses, and OnSetData is an
 * empty overridable hook.
 */
using UnityEngine;
using XLua;

/// <summary>
/// 英雄适配器
/// </summary>
[Hotfix]
public class FighterComp : MonoBehaviour
{
    protected Fighter fighter;

    public virtual void Init(Fighter fighter)
    {
        this.fighter = fighter;
    }

    /// <summary>
    /// 数据加载完成
    /// </summary>
    public virtual void OnSetData()
    {

    }
}
