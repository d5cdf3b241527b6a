/*
 * A pending that dies as soon as its finish condition returns true, checked at the start of each
 * Update before any time is counted down. Without a condition it never finishes early. With the
 * default time of -1 it takes the long 1e9 countdown.
 */
using System;

public class PendingWithCondition : PendingBase
{
    protected Func<bool> isFinish;

    public PendingWithCondition(float time = -1) : base(time)
    {
        isFinish = () => { return false; };
    }

    public void SetFinishCondition(Func<bool> isFinish)
    {
        if (isFinish == null)
        {
            return;
        }
        this.isFinish = isFinish;
    }

    public override void Update(float deltaTime)
    {
        if (isFinish())
        {
            this.SetDead();
            return;
        }
        base.Update(deltaTime);
    }
}
