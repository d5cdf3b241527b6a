/// <summary>
/// Defines slash-separated keys where each child path starts with its parent's path. Entries ending
/// in {0} are templates, so string.Format(MailListItem, 3) gives "MailRoot/MailList3". Static
/// initializers run in textual order, so each parent must stay declared before the paths built from
/// it.
/// </summary>
public static class RedPointPaths
{
    public static string MailRoot = "MailRoot";
    public static string MailListItem = MailRoot + "/MailList{0}";
    
    public static string DiscountsGift = "DiscountsGift";
    public static string EveryDayRecharge = DiscountsGift + "/EveryDayRecharge";
    public static string EveryWeekRecharge = DiscountsGift + "/EveryWeekRecharge";
    public static string SumRecharge = DiscountsGift + "/SumRecharge";
    public static string SumRechargeItem = SumRecharge + "/List{0}";

    public static string FirstPay = "FirstPay";
    public static string FirstPayRewardItem = FirstPay + "/List{0}";
    
    public static string HeroRoot = "HeroRoot";
    
    public static string PrayRoot = "PrayRoot";
    public static string PrayOneBtn = PrayRoot + "/PrayOneBtn";
    public static string PrayTenBtn = PrayRoot + "/PrayTenBtn";
}
