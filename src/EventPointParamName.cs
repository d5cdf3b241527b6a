/// <summary>
/// Parameter name constants with Chinese labels, shaped for the paramName slots of
/// AnalysisManager.Send.
/// </summary>
public class EventPointParamName
{
    //充值
    public const string PayConfigId = "充值配置id";

    public const string EquipLv="装备等级";
    public const string EquipAttr="装备属性Id";

    public const string AuctionSellTime = "拍卖行寄售时间";


}
