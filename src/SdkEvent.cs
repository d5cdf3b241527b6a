/// <summary>
/// String event names, each made of "SdkEvent_" followed by the constant's own name.
/// </summary>
public static class SdkEvent
{
    public const string OnSdkAuthResult = "SdkEvent_OnSdkAuthResult";
    public const string OnSdkLogin = "SdkEvent_OnSdkLogin";
}
