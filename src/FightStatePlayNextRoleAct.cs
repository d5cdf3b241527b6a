/*
 * Begins the next role act. On entry it calls fsm.AddRound. Once all pending clears, it hands the
 * stored NextRoleActStruct to FightStatePlaySpeedBar.
 */
using game.proto;
using game;

public class FightStatePlayNextRoleAct : FightStateBase
{
    protected NextRoleActStruct nextRoleAct;

    public FightStatePlayNextRoleAct(NextRoleActStruct nextRoleAct)
    {
        this.nextRoleAct = nextRoleAct;
    }

    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
        fsm.AddRound();
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightStatePlaySpeedBar fightStatePlaySpeedBar = new FightStatePlaySpeedBar(nextRoleAct);
        fsm.SetCurState(fightStatePlaySpeedBar);
    }
}
