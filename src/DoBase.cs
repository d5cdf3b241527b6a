using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Do结果
/// </summary>
public class DoResult
{
    /// <summary>
    /// 完成动画需要的总时间
    /// </summary>
    public float compTime;
}

/// <summary>
/// Do辅助
/// </summary>
public static class DoBaseExtends
{
    /// <summary>
    /// 播放动画, 加载界面预制体并播放
    /// </summary>
    /// <param name="path">界面预制体路径</param>
    /// <param name="animName">动画名称</param>
    /// <param name="target">动画目标</param>
    /// <param name="args">动画参数</param>
    public static DoResult Do(string path, string animName, object target, params object[] args)
    {
        // This creates the prefab instance and then plays the named steps on it.
        var go = ResourcesManager.CreateGameObject(path);
        return go.DoBaseDo(animName, target, args);
    }

    /// <summary>
    /// 播放界面动画预设
    /// </summary>
    /// <param name="go">界面预设</param>
    /// <param name="animName">播放动画名称</param>
    /// <param name="args">动画参数</param>
    public static DoResult DoBaseDo(this GameObject go, string animName, object target = null, params object[] args)
    {
        DoResult ret = new DoResult();
        // false leaves out inactive children, so only active steps play.
        var doList = go.GetComponentsInChildren<DoBase>(false);
        foreach (var item in doList)
        {
            // A null animName plays every step, and otherwise only the steps with a matching
            // doName play.
            if (animName == null || item.doName == animName)
            {
                if (item.enabled)
                {
                    item.DoDo(target, args);
                    // The result reports the longest finish time across the steps that played,
                    // because they all run at the same time.
                    ret.compTime = Mathf.Max(item.GetCompleteTime(), ret.compTime);
                }
            }
        }
        return ret;
    }
}


/// <summary>
/// 动画基类
/// </summary>
public abstract class DoBase : MonoBehaviour
{
    /// <summary>
    /// 动画名称
    /// </summary>
    public string doName;

    /// <summary>
    /// 动画延迟时间
    /// </summary>
    public float delay = 0;

    /// <summary>
    /// 动画时长
    /// </summary>
    public float duration = 0;

    /// <summary>
    /// 动画描述
    /// </summary>
    public string des;

    /// <summary>
    /// 完成动画总时长
    /// </summary>
    public float completeTime = -1;

    /// <summary>
    /// 播放动画方式
    /// </summary>
    public DoPlayMode playMode = DoPlayMode.OnEnable;
    protected virtual void Awake()
    {
        // Each lifecycle hook starts playback only when playMode matches that hook.
        if (playMode == DoPlayMode.Awake)
            DoDo();
    }

    private void OnEnable()
    {
        if (playMode == DoPlayMode.OnEnable)
            DoDo();
    }

    // Start is called before the first frame update
    void Start()
    {
        if (playMode == DoPlayMode.Start)
            DoDo();
    }
    private void OnDisable()
    {
        if (playMode == DoPlayMode.OnDisable)
            DoDo();
    }

    private void OnDestroy()
    {
        if (playMode == DoPlayMode.OnDestroy)
            DoDo();
    }

    /// <summary>
    /// 播放动画方法
    /// </summary>
    /// <param name="target"></param>
    /// <param name="args"></param>
    public virtual void DoDo(object target = null, params object[] args)
    {
        // The target is set before the coroutine starts, so DoNow always sees it set.
        InitTarget(target);
        // StartCoroutine belongs to this component, so stopping or disabling the object ends any
        // pending delay.
        StartCoroutine(DoDelay(args));
    }



    /// <summary>
    /// 设置动画目标
    /// </summary>
    /// <param name="target"></param>
    protected virtual void InitTarget(object target) { }

    /// <summary>
    /// 实际播放动画
    /// </summary>
    protected abstract IEnumerator DoNow();

    /// <summary>
    /// 延迟播放动画
    /// </summary>
    /// <param name="args"></param>
    protected virtual IEnumerator DoDelay(object[] args)
    {
        //延迟播放
        if (delay > 0)
        {
            // With a delay of 0 or less, DoNow runs in the same frame DoDo is called.
            yield return new WaitForSeconds(delay);
        }
        yield return DoNow();
    }

    /// <summary>
    ///  获取动画时长 = delay + duration
    /// </summary>
    /// <returns></returns>
    public float GetAnimTime()
    {
        // For example, a delay of 0.2 and a duration of 0.5 give 0.7.
        return delay + duration;
    }

    /// <summary>
    /// 获取完成动画时间, 若 completeTime < 0, 则为GetAnimTime()
    /// </summary>
    /// <returns></returns>
    public float GetCompleteTime()
    {
        // A negative completeTime, which is the default of -1, means the finish time is worked out
        // from delay plus duration.
        if (completeTime < 0)
            return GetAnimTime();
        return completeTime;
    }
}
