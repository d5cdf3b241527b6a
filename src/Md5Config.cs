/*
 * Holds one file's MD5 and size, keyed by sid, and builds sid-keyed lookup tables from a JSON
 * array. The array is read either from an md5 folder file resolved through XPath or from raw text.
 * A null parse result gives an empty table.
 */
using System.Collections.Generic;

public class Md5Config
{
    //sid = 文件名
    public string sid;
    //文件MD5
    public string md5;
    //文件大小
    public ulong size;

    public static Dictionary<string, Md5Config> LoadForceMd5WithPath(string fileName)
    {
        Dictionary<string, Md5Config> dict = new Dictionary<string, Md5Config>();
        // For fileName "a", the relative path passed to XPath is "md5/a.json".
        var md5List = ConfigManager.GetConfigWithPath<List<Md5Config>>(XPath.ComPathToPersistentDataPath("md5/" + fileName + ".json"));
        if (md5List == null)
        {
            md5List = new List<Md5Config>();
        }
        foreach (var item in md5List)
        {
            // The first entry for a sid is kept; each later entry with the same sid is skipped and
            // logged.
            if (dict.ContainsKey(item.sid) == false)
                dict.Add(item.sid, item);
            else
                XDebugger.LogError(20, "路径重复");
        }
        return dict;
    }
    public static Dictionary<string, Md5Config> LoadForceMd5WithContent(string content)
    {
        Dictionary<string, Md5Config> dict = new Dictionary<string, Md5Config>();
        var md5List = ConfigManager.GetConfigWithContent<List<Md5Config>>(content);
        if (md5List == null)
        {
            md5List = new List<Md5Config>();
        }
        foreach (var item in md5List)
        {
            // Same rule as the path loader: the first sid wins and duplicates are logged.
            if (dict.ContainsKey(item.sid) == false)
                dict.Add(item.sid, item);
            else
                XDebugger.LogError(20, "路径重复");
        }

        return dict;
    }
}
