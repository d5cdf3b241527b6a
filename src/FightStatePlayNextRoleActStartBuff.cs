/*
 * Plays the start buffs for the next act's fighter. On entry it plays nextRoleAct.startBuffList
 * and adds the play time to fsm.pending. Once all pending clears, it broadcasts "CheckFigterDead"
 * and passes the same struct to FightStatePlayNextRoleActStartTrigger.
 */
using game.proto;

public class FightStatePlayNextRoleActStartBuff : FightStateBase
{
    protected NextRoleActStruct nextRoleAct;

    public FightStatePlayNextRoleActStartBuff(NextRoleActStruct nextRoleAct)
    {
        this.nextRoleAct = nextRoleAct;
    }

    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
        PlayNextRoleActStartBuff();
    }

    protected virtual void PlayNextRoleActStartBuff()
    {
        FightAnimPlayResult fightAnimPlayResult = BuffEffectBase.PlayAll(nextRoleAct.startBuffList, nextRoleAct.id);
        // Adding useTime to fsm.pending keeps OnAllPendingNone from firing until the start-buff
        // animations have had that long to play.
        fsm.pending.AddPending(fightAnimPlayResult.useTime);
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightMessageManager.Broadcast("CheckFigterDead");
        FightStatePlayNextRoleActStartTrigger fightStatePlayNextRoleActStartTrigger = new FightStatePlayNextRoleActStartTrigger(nextRoleAct);
        fsm.SetCurState(fightStatePlayNextRoleActStartTrigger);
    }
}
