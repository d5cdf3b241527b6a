/// <summary>
/// Closes one skill result. On entry it broadcasts the finish event. Once all pending clears, it
/// dequeues again and loops back to FightStatePlayASkillResult. If the dequeue returns null, it
/// ends with FightStatePlayAllSkillResultFinish.
/// </summary>
public class FightStatePlayASkillResultFinish : FightStateBase
{
    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
        FightMessageManager.Broadcast(FightEvent.OnFightStatePlayASkillResultFinish);
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        if(fsm.DeqSkillResult() == null)
        {
            FightStatePlayAllSkillResultFinish fightStatePlayAllSkillResultFinish = new FightStatePlayAllSkillResultFinish();
            fsm.SetCurState(fightStatePlayAllSkillResultFinish);
            return;
        }
        FightStatePlayASkillResult fightStatePlayASkillResult = new FightStatePlayASkillResult();
        fsm.SetCurState(fightStatePlayASkillResult);
    }
}
