/// <summary>
/// Holds an event name, a string and an int, and adds no behaviour to the base state.
/// </summary>
public class GuideStateSendAnalysis : GuideStateBase
{
    public string eventName;
    public string stringArg;
    public int intArg;
}
