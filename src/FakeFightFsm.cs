/*
 * Runs a scripted fake fight as a Unity component. Start enters FightStart, and from then on each
 * state picks the next one through SetCurState. Each frame the component ticks the pending group
 * it owns, which survives state changes, and then ticks the current state. A queue of attack args
 * is filled by ReadyData and drained one per act by PlayRoleAct.
 */
using System.Collections.Generic;
using UnityEngine;

public class FakeFightFsm : MonoBehaviour
{
    public FakeFightStateBase CurState
    {
        protected set;
        get;
    }

    public PendingGroup pending
    {
        protected set;
        get;
    }
    public int CurReadyFighterId
    {
        protected set;
        get;
    }

    public int NextReadyFighterId
    {
        protected set;
        get;
    }

    public bool isInit
    {
        protected set;
        get;
    }


    protected virtual void Update()
    {

        // The shared group is ticked before the state, so the state's OnUpdate sees this frame's
        // pending status; after StopFsm only this group keeps ticking.
        pending.UpdatePending(Time.deltaTime);
        if (CurState != null)
            CurState.OnUpdate(Time.deltaTime);
    }

    void Start()
    {
        StartNow();
    }

    public virtual void StartNow()
    {
        var state = new FakeFightStateFightStart();
        SetCurState(state);
    }
    public virtual void SetCurState(FakeFightStateBase state)
    {
        if (CurState != null)
            CurState.OnExit();
        // CurState is assigned before OnEnter. A state that switches again inside its own OnEnter,
        // as PlayRoleAct does on an empty queue, is therefore the one that gets exited.
        CurState = state;
        CurState.OnEnter(this);
    }


    public virtual void SetNextReadyFightId(int id)
    {
        NextReadyFighterId = id;
    }
    public virtual void SetCurReadyFighterId(int id)
    {
        CurReadyFighterId = id;
        FightMessageManager.Broadcast(FightEvent.OnChangeCurReadyAttackerId, id);
    }

    public FakeFightFsm()
    {
        pending = new PendingGroup();
        CurReadyFighterId = -1;
        NextReadyFighterId = -1;
    }


    private Queue<FakeFightPlayArg> args = new Queue<FakeFightPlayArg>();
    public virtual void AddData(FakeFightPlayArg arg)
    {
        args.Enqueue(arg);
    }

    public virtual FakeFightPlayArg DeqArg()
    {
        // An empty queue returns null, which PlayRoleAct takes as the end of the round.
        if (args.Count == 0)
            return null;
        return args.Dequeue();
    }


    public virtual void StopFsm()
    {
        if (CurState != null)
            CurState.OnExit();
        CurState = null;
    }
}
