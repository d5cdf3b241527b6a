/// <summary>
/// After all skill results, once pending clears, it moves to FightStatePlayAttackerBuffEffect.
/// </summary>
public class FightStatePlayAllSkillResultFinish : FightStateBase
{
    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightStatePlayAttackerBuffEffect fightStatePlayAttackerBuffEffect = new FightStatePlayAttackerBuffEffect();
        fsm.SetCurState(fightStatePlayAttackerBuffEffect);
    }
}
