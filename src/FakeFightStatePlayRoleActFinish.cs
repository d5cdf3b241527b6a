/// <summary>
/// Returns to a new PlayRoleAct on the next update with both groups idle, so each act gets a fresh
/// state.
/// </summary>
public class FakeFightStatePlayRoleActFinish : FakeFightStateBase
{
    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        var state = new FakeFightStatePlayRoleAct();
        fsm.SetCurState(state);
    }
}
