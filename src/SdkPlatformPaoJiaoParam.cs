/// <summary>
/// Adds nothing to SdkParam. GetDefParam returns it as the defaults for this platform.
/// </summary>
public class SdkPlatformPaoJiaoParam : SdkParam
{
}
