/// <summary>
/// Static settings entry points whose three methods have empty bodies.
/// </summary>
public class GameSettings
{
    public static void Init()
    {
    }

    public static void SetPlatform(string platformName)
    {
    }

    public static void SetServerConfig()
    {
    }
}
