/*
 * Loads bundled text and assets from Resources, and reads files inside the Android APK's
 * streaming-assets folder through a WWW request that blocks until done.
 */
using FairyGUI;
using UnityEngine;

public class AssetBundleUtil
{
    public static T Load<T>(string path) where T : UnityEngine.Object
    {
        // Strips the last extension, e.g. "config/a.json" becomes "config/a", since Resources.Load
        // takes paths without one; a path with no dot makes LastIndexOf return -1 and Substring
        // throw.
        path = path.Substring(0, path.LastIndexOf("."));
        return Resources.Load<T>(path);
    }

    public static string LoadStaticConfig(string path)
    {
        return Load<TextAsset>(path).text;
    }

    public static UIPackage AddUIPackage(string path)
    {
        return UIPackage.AddPackage(path);
    }

    public static string GetTextForStreamingAssets(string path)
    {
        // 内置文件在Android中是jar:file://开头的, 它只支持WWW方式读取
        string default_path = System.IO.Path.Combine(AssetBundleUtil.GetStreamingAssetsPath(), path);
        WWW @default = new WWW(default_path);
        // 等待加载完成
        do
        {
        } while (!@default.isDone);
        // The error is set only once the request is done, so it is checked after the wait.
        if (@default.error != null)
        {
            Debug.LogError("error while reading files : " + default_path);
            // Callers get null rather than an exception when the read fails.
            return null;
        }
        return @default.text;
    }

    public static string GetStreamingAssetsPath()
    {
        return "jar:file://" + Application.dataPath + "!/assets";
    }

    public static string GetLocalPath(string path)
    {
        return path;
    }
}
