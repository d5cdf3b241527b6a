/*
 * On entry, plays the next act's before-trigger effects for its fighter. Once all pending clears,
 * it broadcasts "CheckFigterDead" and passes the same NextRoleActStruct to
 * FightStatePlayNextRoleActStartBuff.
 */
using game.proto;

public class FightStatePlayNextRoleActBeforeTrigger : FightStateBase
{
    protected NextRoleActStruct nextRoleAct;

    public FightStatePlayNextRoleActBeforeTrigger(NextRoleActStruct nextRoleAct)
    {
        this.nextRoleAct = nextRoleAct;
    }

    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
        PlayBeforeTriggerNow();
    }

    /// <summary>
    /// Called from OnEnter after base.OnEnter, so fsm and a fresh pendingGroup are already set.
    /// </summary>
    protected virtual void PlayBeforeTriggerNow()
    {
        TriggerEffectBase.PlayAll(nextRoleAct.beforeTriggerList, nextRoleAct.id);
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightMessageManager.Broadcast("CheckFigterDead");
        FightStatePlayNextRoleActStartBuff fightStatePlayNextRoleActStartBuff = new FightStatePlayNextRoleActStartBuff(nextRoleAct);
        fsm.SetCurState(fightStatePlayNextRoleActStartBuff);
    }
}
