/*
 * Ends a role act once all pending clears: it broadcasts "OnPlayRoleActFinish", then picks the
 * next state from the fight data.
 */
using game;
public class FightStatePlayRoleActFinish : FightStateBase
{
    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightMessageManager.Broadcast("OnPlayRoleActFinish");
        // Win or fail is checked before timeout, so a fight where both hold goes to
        // FightStateWinOrFail. Only when neither holds does play continue with CurRoleAct.nextAct.
        if (fsm.fightScene.fightData.IsWinOrFail())
        {
            FightStateWinOrFail fightStateWinOrFail = new FightStateWinOrFail();
            fsm.SetCurState(fightStateWinOrFail);
        }
        else if (fsm.fightScene.fightData.IsTimeOut())
        {
            FightStateTimeOut fightStateTimeOut = new FightStateTimeOut();
            fsm.SetCurState(fightStateTimeOut);
        }
        else
        {
            FightStatePlayNextRoleAct fightStatePlayNextRoleAct = new FightStatePlayNextRoleAct(fsm.CurRoleAct.nextAct);
            fsm.SetCurState(fightStatePlayNextRoleAct);
        }
    }
}
