/*
 * Builds a DOTween tweener from the subclass's DODetail and starts it at the Unity lifecycle event
 * chosen by startType. It kills the tween at the event chosen by endType. DO kills any previous
 * tween, asks the subclass for a new one, then SetArges applies the ease, loops, delay, update
 * mode, auto-kill and completion callback. DOBack plays the same tween in reverse, building it
 * first if needed.
 */
using DG.Tweening;
using UnityEngine;

public enum StartType
{
   OnAwake,
   OnEnable,
   OnStart,
   OnDisable,
   OnDestroy,
}

public enum EndType
{
    OnDisable,
    OnDestroy,
}

public abstract class DOAnmBase : MonoBehaviour
{
    public string animName;//动画名称
    public string animValue;//动画数值
    /// <summary>
    /// 唤醒时机
    /// </summary>
    public StartType startType = StartType.OnEnable;
    public EndType endType;
    public float duration = 0.35f;//动画时间
    public float delay;//延迟
    public Ease ease;
    public AnimationCurve easeCurve;
    /// <summary>
    /// Loop count passed to SetLoops; in DOTween, -1 means loop forever.
    /// </summary>
    public int loop = 1;//是否循环
    public LoopType loopType = LoopType.Yoyo;
    public bool ignoreTimeScale;
    public bool setStartValue = true;//开始值

    public TweenCallback onComplete;//完成方法
    public bool ignoreTime = true;
    public Tweener tween { protected set; get; }
    
    /// <summary>
    /// When true, SetAutoKill(false) keeps the tween alive after it completes, so DOBack can still
    /// replay it.
    /// </summary>
    public bool notKillAuto;

    public abstract Tweener DODetail();
    
    #region Unity Function

    private void Awake()
    {
        if(startType == StartType.OnAwake)
        {
            DO();
        }
    }
    private void Start()
    {
        if(startType == StartType.OnStart)
        {
            DO();
        }
    }

    private void OnEnable()
    {
        if (startType == StartType.OnEnable)
        {
            DO();
        }
    }

    private void OnDisable()
    {
        if (startType==StartType.OnDisable)
        {
            DO();
        }

        if(endType==EndType.OnDisable && tween!=null)
        {
            tween.Kill();
        }
    }

    private void OnDestroy()
    {
        if (startType == StartType.OnDestroy)
        {
            DO();
        }
        if (endType == EndType.OnDestroy && tween != null)
        {
            tween.Kill();
        }

        // Because auto-kill is off, the tween outlives completion, so it is killed here whatever
        // endType says.
        if(notKillAuto&&tween!=null)
        {
            tween.Kill();
        }
    }

    #endregion
    /// <summary>
    /// 执行动画
    /// </summary>
    public virtual void DO()
    {
        // Killing the old tween first keeps repeated DO calls from stacking several tweens on the
        // same target.
        DOBefore();

        tween = DODetail();

        SetArges();
    }

    /// <summary>
    /// 作镜像动画
    /// </summary>
    public virtual void DoDetailMirror()
    {
        DODetail();
    }

    /// <summary>
    /// 动画前执行
    /// </summary>
    public virtual void DOBefore()
    {
        if (tween != null)
        {
            tween.Kill();
            tween = null;
        }
    }

    /// <summary>
    /// 返回动画
    /// </summary>
    public virtual void DOBack()
    {
        if (tween == null)
        {
            // Creates and configures the tween on demand when DO has not run yet.
            tween = DODetail();
            SetArges();
        }
        if (delay == 0)
        {
            tween.PlayBackwards();
        }
        else
        {
            // Waits out the delay with a throwaway float tween from 0 to 1 lasting delay seconds.
            // Its callback checks tween again because the tween may have been killed in the
            // meantime.
            float tc = 0;
            DOTween.To(() => tc, a => tc = a, 1, delay).OnComplete((TweenCallback)(() => {
                if (tween != null)
                    tween.PlayBackwards();
            }));
        }
    }

    /// <summary>
    /// 设置动画属性
    /// </summary>
    public virtual void SetArges()
    {
        if (tween != null)
        {
            // INTERNAL_Custom selects easeCurve in place of a built-in ease.
            if(ease== Ease.INTERNAL_Custom)
            {
                // Each setter returns the same tweener, so the result of the chain is assigned
                // back to tween.
                tween = tween.SetEase(easeCurve).SetLoops(loop, loopType).SetDelay(delay).SetUpdate(ignoreTimeScale).SetAutoKill(!notKillAuto);
            }
            else
            {
                tween = tween.SetEase(ease).SetLoops(loop, loopType).SetDelay(delay).SetUpdate(ignoreTimeScale).SetAutoKill(!notKillAuto);
            }

            if (onComplete!=null)
            {
                tween.OnComplete(onComplete);
            }     
        }
    }
}
