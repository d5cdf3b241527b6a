/*
 * On entry, plays the next act's start-trigger effects for its fighter. Once all pending clears,
 * it removes the buffs listed in delBuffList, broadcasts "CheckFigterDead" and moves to
 * FightStateWaitRoleAct. That state takes no struct, so nextRoleAct is not passed on.
 */
using game.proto;
using game;

public class FightStatePlayNextRoleActStartTrigger : FightStateBase
{
    protected NextRoleActStruct nextRoleAct;

    public FightStatePlayNextRoleActStartTrigger(NextRoleActStruct nextRoleAct)
    {
        this.nextRoleAct = nextRoleAct;
    }

    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
        PlayStartTrigger();
    }

    protected virtual void PlayStartTrigger()
    {
        TriggerEffectBase.PlayAll(nextRoleAct.startTriggerList, nextRoleAct.id);
    }

    protected virtual void ClearBuff()
    {
        // Each buff id is removed from the fighter with nextRoleAct.id. An empty delBuffList
        // removes nothing.
        foreach(var buffId in nextRoleAct.delBuffList)
        {
            FightScene.instance.fightData.GetFighter(nextRoleAct.id).buffComp.RemoveBuff(buffId);
        }
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        // Buff removal runs only after pending has cleared, not on entry, and comes before the
        // death check.
        ClearBuff();
        FightMessageManager.Broadcast("CheckFigterDead");
        FightStateWaitRoleAct fightStateWaitRoleAct = new FightStateWaitRoleAct();
        fsm.SetCurState(fightStateWaitRoleAct);
    }
}
