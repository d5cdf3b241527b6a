/// <summary>
/// Starts the skill-result chain on entry, without waiting for pending. It dequeues the first
/// result and goes to FightStatePlayASkillResult, or to FightStatePlayAllSkillResultFinish when the
/// dequeue returns null.
/// </summary>
public class FightStatePlayAllSkillResult : FightStateBase
{
    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
        if (fsm.DeqSkillResult() == null)
        {
            FightStatePlayAllSkillResultFinish fightStatePlayAllSkillResultFinish = new FightStatePlayAllSkillResultFinish();
            fsm.SetCurState(fightStatePlayAllSkillResultFinish);
            return;
        }
        FightStatePlayASkillResult fightStatePlayASkillResult = new FightStatePlayASkillResult();
        fsm.SetCurState(fightStatePlayASkillResult);
    }
}
