/// <summary>
/// Base for every fake-fight state. OnEnter binds the fsm and creates a fresh pending group for
/// this state, and OnUpdate turns the status of both groups into calls to hooks that subclasses
/// override to move on.
/// </summary>
public class FakeFightStateBase
{

    public FakeFightFsm fsm
    {
        protected set;
        get;
    }

    public PendingGroup pendingGroup
    {
        protected set;
        get;
    }

    public virtual void OnEnter(FakeFightFsm fsm)
    {
        this.fsm = fsm;
        pendingGroup = new PendingGroup();
        AddListeners();
    }

    public virtual void OnUpdate(float time)
    {

        if (pendingGroup != null)
            pendingGroup.UpdatePending(time);

        // Four cases: both groups idle calls OnAllPendingNone, only the fsm's group idle calls
        // OnFsmPendingNone, only this state's group idle calls OnSelfPendnigNone, and both busy
        // calls nothing. A hook repeats on every frame its case holds.
        if (fsm.pending.IsPendingNone())
        {
            if (pendingGroup.IsPendingNone())
                OnAllPendingNone();
            else
                OnFsmPendingNone();
            return;
        }

        if (pendingGroup.IsPendingNone())
            OnSelfPendnigNone();
    }

    protected virtual void OnAllPendingNone()
    {
    }

    protected virtual void OnSelfPendnigNone()
    {
    }

    protected virtual void OnFsmPendingNone()
    {
    }

    public virtual void OnChangeCondition(string key, float value)
    {

    }

    public virtual void OnExit()
    {
        RemoveListeners();
    }

    protected virtual void AddListeners()
    {


    }
    protected virtual void RemoveListeners()
    {
    }
}
