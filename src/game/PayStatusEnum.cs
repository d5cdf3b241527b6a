namespace game
{
    /// <summary>
    /// Purchase types of PayStatus_refresh (PushRechargeResultResponse.type); both cards come back
    /// as type 2 (月卡 周卡).
    /// </summary>
    public class PayStatusEnum
    {
        public const int 月卡tq = 2;
        public const int 超值月卡 = 2;
    }
}
