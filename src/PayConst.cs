/// <summary>
/// Integer constants used as payment-related ids. The values 1, 2, 1001, 2002, 10000, 10001 and
/// 10002 are all distinct.
/// </summary>
public static class PayConst
{
    public const int WarMakes_Lottery = 1001;
    public const int WeekCard = 10001;
    public const int MonthCard = 10002;
    public const int WarMakes_More = 10000;
    public const int Daily_recharge = 1;
    public const int Weekly_recharge = 2;
    public const int Cumulative_recharge = 2002;
}
