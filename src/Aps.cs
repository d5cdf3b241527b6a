/// <summary>
/// Play and payment hooks. By default play is allowed and payment is refused; subclasses override
/// them.
/// </summary>
public class Aps
{
    /// <summary>
    /// 游戏是否可以开始
    /// </summary>
    public virtual bool CanPlayGame()
    {
        return true;
    }

    /// <summary>
    /// 是否可以支付
    /// </summary>
    /// <param name="key">支付的key</param>
    public virtual bool CanPay(string key)
    {
        return false;
    }

    public virtual void CheckPlay()
    {
    }
}
