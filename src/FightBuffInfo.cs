using UnityEngine;
using XLua;

/// <summary>
/// 战斗buff信息
/// </summary>
[Hotfix]
public class FightBuffInfo
{
    /// <summary>
    /// 唯一id
    /// </summary>
    public int uid;
    /// <summary>
    /// 唯一类型
    /// </summary>
    public int sid;
    /// <summary>
    /// 作用目标
    /// </summary>
    public int target;
    /// <summary>
    /// 剩余回合
    /// </summary>
    public int remain;
    /// <summary>
    /// 来源
    /// </summary>
    public int from;
    /// <summary>
    /// 位置
    /// </summary>
    public int pos;

    public game.tab.XqSkillBufferBean GetConfig()
    {
        var buffId = sid;
        // The config is looked up on every call; null when sid has no table row.
        return game.TableManager.GetXqSkillBufferData(buffId);
    }

    /// <summary>
    /// 加剩余回合
    /// </summary>
    /// <param name="count"></param>
    public virtual void AddRemain(int count)
    {
        SetRemain(remain + count);
    }

    /// <summary>
    /// 设置剩余回合
    /// </summary>
    /// <param name="remain"></param>
    public virtual void SetRemain(int remain)
    {
        // Never below zero: remain 2 with AddRemain(-5) gives 0.
        this.remain = Mathf.Max(0, remain);
    }
}
