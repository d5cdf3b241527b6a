namespace game
{
    /// <summary>
    /// Main menu icon ids, the function ids of the icon list (NewMonthCardView: 0x67).
    /// </summary>
    public class MainIconEnum
    {
        public const int 月卡 = 103;
    }
}
