namespace game
{
    /// <summary>
    /// Mission status codes (MissionStruct.status): 1 in progress, 2 done with the reward to claim,
    /// 3 claimed, as the main task reads them (MainTaskHelper). The subscriber's extra reward of a
    /// claimed mission is claimed with state 3 (NewTaskView), so Vip shares the claimed code.
    /// </summary>
    public enum MissionStatus
    {
        Progress = 1,
        Unclaimed = 2,
        Claimed = 3,
        Vip = 3,
    }
}
