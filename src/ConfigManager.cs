/// <summary>
/// Module whose initialization runs the base setup and then SetOldApi, which is empty here. Two
/// static helpers turn JSON into any type V, read either from a file path or from text passed in. A
/// missing file, or null or empty text, returns default(V) without parsing.
/// </summary>
public class ConfigManager : GameModuleBase
{
    public override void InitModule(params object[] args)
    {
        base.InitModule(args);
        SetOldApi();
    }

    public override void SetOldApi(params object[] data)
    {
    }

    public static V GetConfigWithPath<V>(string path)
    {
        if (XFile.FileExists(path))
        {
            string json = XFile.ReadAllText(path, false);
            return XJson.FormJson<V>(json, default(V));
        }
        return default(V);
    }

    public static V GetConfigWithContent<V>(string json)
    {
        if (XString.IsNotNullOrEmpty(json))
        {
            return XJson.FormJson<V>(json, default(V));
        }
        return default(V);
    }
}
