/// <summary>
/// Once both groups are idle, it announces the round end and stops the fsm before calling
/// FakeFight.Play(null).
/// </summary>
public class FakeFightStateFightFinish : FakeFightStateBase
{
    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        MessageManager.Broadcast("OnFakeFightRounfFinish");
        fsm.StopFsm();
        FakeFight.Play(null);
    }

}
