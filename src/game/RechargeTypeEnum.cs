namespace game
{
    /// <summary>
    /// Card products bought by RechargeCard, the card ids that are paid for and pushed back
    /// (0x2711 and 0x2712 in NewMonthCardView and payModule).
    /// </summary>
    public class RechargeTypeEnum
    {
        public const int 超值月卡 = 10001;
        public const int 购买月卡 = 10002;
    }
}
