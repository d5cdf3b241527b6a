/// <summary>
/// Plays CurRoleAct's end-trigger effects for the acting fighter and adds their play time to
/// fsm.pending. Once all pending clears, it sets that fighter's server hp to CurRoleAct.hp,
/// broadcasts "CheckFigterDead" and goes to FightStatePlayRoleActFinish.
/// </summary>
public class FightStatePlayRoleActEndTrigger : FightStateBase
{
    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
        PlayEndTrigger();
    }

    protected virtual void PlayEndTrigger()
    {
        FightAnimPlayResult fightAnimPlayResult = TriggerEffectBase.PlayAll(fsm.CurRoleAct.endTriggerList, fsm.CurRoleAct.id);
        fsm.pending.AddPending(fightAnimPlayResult.useTime);
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightScene.instance.fightData.GetFighter(fsm.CurRoleAct.id).SetServerHp(fsm.CurRoleAct.hp);
        FightMessageManager.Broadcast("CheckFigterDead");
        FightStatePlayRoleActFinish fightStatePlayRoleActFinish = new FightStatePlayRoleActFinish();
        fsm.SetCurState(fightStatePlayRoleActFinish);
    }
}
