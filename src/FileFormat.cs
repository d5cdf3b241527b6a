/// <summary>
/// Constant file extensions with a leading dot, including ".FBX" in upper case. Because they are
/// const, their values are compiled into every caller, so changing one means rebuilding every
/// assembly that uses it.
/// </summary>
public static class FileFormat
{
    public const string png = ".png";
    public const string jpg = ".jpg";
    public const string txt = ".txt";
    public const string json = ".json";
    public const string prefab = ".prefab";
    public const string shader = ".shader";
    public const string asset = ".asset";
    public const string spriteatlas = ".spriteatlas";
    public const string mp3 = ".mp3";
    public const string FBX = ".FBX";
    public const string anim = ".anim";
    public const string controller = ".controller";
    public const string unity3d = ".unity3d";
}
