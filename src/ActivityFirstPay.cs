using game.proto;

/// <summary>
/// 首充活动逻辑
/// </summary>
public class ActivityFirstPay : ActivityBase
{
}
