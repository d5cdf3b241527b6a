/*
 * Loads a config type T from JSON, either from a Resources text asset or from a file in persistent
 * data, naming both after T's FileName attribute.
 */
using UnityEngine;
using Newtonsoft.Json;

public class ProjectJsonConfigBase<T> where T : ProjectJsonConfigBase<T>
{
    public static T LoadBuildInConfig()
    {
        TextAsset txt = Resources.Load<TextAsset>(typeof(T).GetAttribute<FileNameAttribute>().fileName);
        if (txt == null)
        {
            return null;
        }
        return XJson.FormJson<T>(txt.text, null);
    }

    public static T LoadLocalConfig(T def)
    {
        // The persisted copy adds ".json" to the name. A missing file returns def unchanged.
        string localPath = XPath.ComPathToPersistentDataPath(typeof(T).GetAttribute<FileNameAttribute>().fileName + ".json");
        if (XFile.FileExists(localPath))
        {
            return XJson.FormJson<T>(XFile.ReadAllText(localPath, false), null);
        }

        return def;
    }


}
