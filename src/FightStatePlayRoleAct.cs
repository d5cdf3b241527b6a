/// <summary>
/// Broadcasts "OnStartPlayRoleAct" on entry. Once all pending clears, it starts the skill-result
/// chain with FightStatePlayAllSkillResult.
/// </summary>
public class FightStatePlayRoleAct : FightStateBase
{
    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
        FightMessageManager.Broadcast("OnStartPlayRoleAct");
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightStatePlayAllSkillResult fightStatePlayAllSkillResult = new FightStatePlayAllSkillResult();
        fsm.SetCurState(fightStatePlayAllSkillResult);
    }
}
