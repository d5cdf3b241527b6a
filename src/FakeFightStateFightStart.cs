/// <summary>
/// Opening state. It adds no pending, so the first update with both groups idle moves to
/// ReadyFighters.
/// </summary>
public class FakeFightStateFightStart : FakeFightStateBase
{
    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        var state = new FakeFightStateReadyFighters();
        fsm.SetCurState(state);
    }
}
