/// <summary>
/// On entry, plays the buff effects in CurRoleAct.endList for the acting fighter. Once all pending
/// clears, it replaces that fighter's buffs with CurRoleAct.buffList, broadcasts "CheckFigterDead"
/// and goes to FightStatePlayRoleActEndTrigger.
/// </summary>
public class FightStatePlayAttackerBuffEffect : FightStateBase
{
    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
        RefreshSelfBuff();
    }

    protected virtual void RefreshSelfBuff()
    {
        FightAnimPlayResult fightAnimPlayResult = BuffEffectBase.PlayAll(fsm.CurRoleAct.endList, fsm.CurRoleAct.id);
        // OnAllPendingNone waits for fsm.pending to empty, so the next step is held back by this
        // play time.
        fsm.pending.AddPending(fightAnimPlayResult.useTime);
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightScene.instance.fightData.GetFighter(fsm.CurRoleAct.id).buffComp.UpdateBuffList(fsm.CurRoleAct.buffList);
        FightMessageManager.Broadcast("CheckFigterDead");
        FightStatePlayRoleActEndTrigger fightStatePlayRoleActEndTrigger = new FightStatePlayRoleActEndTrigger();
        fsm.SetCurState(fightStatePlayRoleActEndTrigger);
    }
}
