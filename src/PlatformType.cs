/// <summary>
/// Integer platform codes: Windows 0, Android 1, iOS 2.
/// </summary>
public class PlatformType
{
    public const int WIN = 0;
    public const int ANDROID = 1;
    public const int IOS = 2;
}
