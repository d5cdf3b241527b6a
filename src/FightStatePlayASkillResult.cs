/*
 * Plays one skill result. When all pending clears, it moves on to
 * FightStatePlaySkillUseAnimBefore.
 */
using game;
public class FightStatePlayASkillResult : FightStateBase
{
    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);

        // With no current skill result, it jumps straight to FightStatePlayAllSkillResultFinish
        // and does not wait for pending.
        if(fsm.GetCurSkillResult() == null)
        {
            FightStatePlayAllSkillResultFinish fightStatePlayAllSkillResultFinish = new FightStatePlayAllSkillResultFinish();
            fsm.SetCurState(fightStatePlayAllSkillResultFinish);
            return;
        }
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightStatePlaySkillUseAnimBefore fightStatePlaySkillUseAnimBefore = new FightStatePlaySkillUseAnimBefore();
        fsm.SetCurState(fightStatePlaySkillUseAnimBefore);
    }
}
