/// <summary>
/// Base for the fight states a FightFsm runs. OnEnter stores the fsm, creates a fresh PendingGroup
/// and registers listeners, and OnExit removes them. OnUpdate advances the state's own pending
/// group, then calls a hook chosen by which pending set is empty: the fsm's shared one or the
/// state's own. Most subclasses override OnAllPendingNone to set the next state.
/// </summary>
public class FightStateBase
{
    private FightFsm _fsm;
    private PendingGroup _pendingGroup;

    public FightFsm fsm
    {
        get
        {
            return _fsm;
        }
        protected set
        {
            _fsm = value;
        }
    }

    public PendingGroup pendingGroup
    {
        get
        {
            return _pendingGroup;
        }
        protected set
        {
            _pendingGroup = value;
        }
    }

    public virtual string GetStateName()
    {
        return GetType().Name;
    }

    public virtual void OnEnter(FightFsm fsm)
    {
        // The message is "OnEnter" plus the runtime class name, for example
        // "OnEnterFightStateFightStart". It is sent before fsm is stored.
        MessageManager.Broadcast("OnEnter" + GetStateName());
        this.fsm = fsm;
        pendingGroup = new PendingGroup();
        AddListeners();
    }

    public virtual void OnUpdate(float time)
    {
        if(pendingGroup != null)
        {
            pendingGroup.UpdatePending(time);
        }

        // If both sets are empty, OnAllPendingNone runs. If only the fsm's is empty,
        // OnFsmPendingNone runs. If only the state's own is empty, OnSelfPendnigNone runs. If
        // neither is empty, nothing runs. A hook runs again on every call while its case holds.
        if(fsm.pending.IsPendingNone())
        {
            if(pendingGroup.IsPendingNone())
            {
                OnAllPendingNone();
            }
            else
            {
                OnFsmPendingNone();
            }
        }
        else
        {
            if(pendingGroup.IsPendingNone())
            {
                OnSelfPendnigNone();
            }
        }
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
