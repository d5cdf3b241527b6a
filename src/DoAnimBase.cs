/*
 * Base class for the tween components. Subclasses create tweener in DoNow and then call
 * SetAnimArgs, which applies ease and the loop settings returned by GetLoop and GetLoopType.
 */
using UnityEngine;
using DG.Tweening;

public abstract class DoAnimBase : DoBase
{
    [Header("ease无效")]
    public Ease ease;
    public AnimationCurve curve = null;
    public int loop = 1;
    public LoopType loopType = LoopType.Yoyo;
    public bool setStartValue = true;
    protected Tweener tweener; 
    protected virtual void SetAnimArgs()
    {
        this.tweener.SetEase(this.ease).SetLoops(this.GetLoop(), this.GetLoopType());
    }
    protected virtual int GetLoop()
    {
        return 1;
    }
    protected virtual LoopType GetLoopType()
    {
        return LoopType.Yoyo;
    }
}
