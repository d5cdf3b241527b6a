using System.Globalization;

public static class XString
{
    /// <summary>
    /// Text that is null or not a whole number gives def (0 unless given).
    /// </summary>
    public static int ToInt(this string str, int def = 0)
    {
        int value;
        if (int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            return value;
        return def;
    }

    public static float ToFloat(string str, float def)
    {
        float value;
        if (float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            return value;
        return def;
    }

    public static bool IsNotNullOrEmpty(string str)
    {
        return !string.IsNullOrEmpty(str);
    }
}
