using System.Collections;
using UnityEngine;

/// <summary>
/// 播放特效
/// </summary>
public abstract class DoPlayEffectBase : DoBase
{
    /// <summary>
    /// 特效路径
    /// </summary>
    public string effectPath;

    /// <summary>
    /// 缩放
    /// </summary>
    public Vector3 scale = Vector3.one;

    /// <summary>
    /// 坐标
    /// </summary>
    public Vector3 position;
}

/// <summary>
/// 播放特效, 坐标位置
/// </summary>
[AddComponentMenu("DoDo/DoPlayEffectPosition-坐标位置播放特效")]
public class DoPlayEffectPosition : DoPlayEffectBase
{
    protected override IEnumerator DoNow()
    {
        yield return null;
    }
}
