/// <summary>
/// 活动基类
/// </summary>
public class ActivityBase
{
    /// <summary>
    /// Set only through the private setter, which nothing here calls.
    /// </summary>
    private UIWindowContext _window;
    public UIWindowContext window
    {
        private set { _window = value; }
        get { return _window; }
    }

    /// <summary>
    /// Empty hook for subclasses; ActivityManager.AddActivity calls it with null after creating an
    /// instance.
    /// </summary>
    public virtual void Init(object arg)
    {
    }
}
