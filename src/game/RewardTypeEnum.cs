namespace game
{
    /// <summary>
    /// Card reward types of GetActiveReward: the month card's claim time is getRewardTime03 and the
    /// other card's getRewardTime04, as NewMonthCardView pairs them with 0x2712 and 0x2711.
    /// </summary>
    public class RewardTypeEnum
    {
        public const int 月卡 = 10002;
        public const int 超值月卡 = 10001;
    }
}
