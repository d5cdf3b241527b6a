/// <summary>
/// Base for values persisted under a PlayerPrefs key; subclasses set key in their constructors.
/// </summary>
public abstract class SData
{
    /// <summary>
    /// data.save、data.load时调用，用来存储和加载。 require: protected set
    /// </summary>
    public string key { protected set; get; }
    public bool isSendMess;
}
