/*
 * Opening fight state: once both pending sets are empty, it moves the fsm to
 * FightStateReadyFightersBefore.
 */
using game;
public class FightStateFightStart : FightStateBase
{
    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightStateReadyFightersBefore fightStateReadyFightersBefore = new FightStateReadyFightersBefore();
        fsm.SetCurState(fightStateReadyFightersBefore);
    }
}
