/*
 * Collects string keys and builds the local and server paths used for resources. Local paths sit
 * under Unity's persistent data folder, which is read once when the class initializes, with a temp
 * subfolder for staging. Server paths join the project's resource URL, platform and app version
 * name, read from Main.ProjectConfig on every call.
 */
using UnityEngine;

public static class XPath
{
    /// <summary>
    /// Captured once at type initialization; static fields below read this value, so the static
    /// initializers must stay in this textual order.
    /// </summary>
    public static string persistentDataPath { private set; get; } = UnityEngine.Application.persistentDataPath;

    public static string assetbundlePersistentDataPath { private set; get; } = $"{persistentDataPath}/assetbundle";

    #region   
    /// <summary>
    /// md5校验
    /// </summary>
    public const string md5Key = "md5";
    /// <summary>
    /// 补丁版本
    /// </summary>
    public const string versionKey = "version";
    public const string assetbundleKey = "assetbundle";

    /// <summary>
    /// AB 目录（编辑器下）
    /// </summary>
    public const string assetbundleFolder = "Assets/assetbundle/";

    /// <summary>
    /// Unlike the const keys, these are mutable statics; tempPath is built once from tempKey, so
    /// changing tempKey later does not move tempPath.
    /// </summary>
    public static string tempKey = "temp";
    /// <summary>
    /// 版本文件名
    /// </summary>
    public static string versionFileComPath = "version/version.json";

    /// <summary>
    /// md5文件
    /// </summary>
    public static string md5FileCommomPath = "md5/md5.json";

    /// <summary>
    /// Needs tempKey above it to be initialized first; with persistentDataPath P this becomes
    /// P/temp.
    /// </summary>
    public static string tempPath = $"{persistentDataPath}/{XPath.tempKey}";
    /// <summary>
    /// 资源文件名（压缩文件）
    /// </summary>
    public const string resZipFileName = "res.zip";
    /// <summary>
    /// AB——spite
    /// </summary>
    public const char abSplitChar = '/';

    public const string atlasKey = "atlas";

    public const string audioKey = "audio";

    public const string configKey = "config";

    public const string effectKey = "effect";

    public const string fontKey = "font";

    public const string frameKey = "frame";

    public const string luaKey = "lua";

    public const string prefabKey = "prefab";

    public const string protoKey = "proto";

    public const string sceneKey = "scene";

    public const string shaderKey = "shader";

    public const string textureKey = "texture";

    public const string viewKey = "view";

    /// <summary>
    /// 平台key
    /// </summary>
    public const string PublishPlatformKey = "PublishPlatform";

    /// <summary>
    /// 资源平台key
    /// </summary>
    public const string ResPlatform = "ResPlatform";
    #endregion


    #region  路径获取
    /// <summary>
    /// 服务器资源URL路径
    /// </summary>
    private static string GetResServerPath()
    {
        // Rebuilt on each call, so it reflects the current config values; it has no trailing
        // slash, and callers add the separator.
        return Main.ProjectConfig.ResourcesUrl + "/" + Main.ProjectConfig.ResPlatform + "/" + Main.ProjectConfig.AppVersionName;
    }

    /// <summary>
    /// 下载文件名获取路径
    /// </summary>
    public static string ComPathToLocalDownloadPath(string comPath, bool istemp)
    {
        // For comPath md5/md5.json, true gives P/temp/md5/md5.json and false gives P/md5/md5.json,
        // the same as ComPathToPersistentDataPath.
        if (istemp)
            return $"{tempPath}/{comPath}";
        else
            return $"{XPath.persistentDataPath}/{comPath}";
    }

    /// <summary>
    /// 服务端资源相对路径获取
    /// </summary>
    public static string ComPathToServerPath(string comPath)
    {
        return $"{ GetResServerPath()}/{comPath}";
    }

    /// <summary>
    /// 本地持久化目录
    /// </summary>
    public static string ComPathToPersistentDataPath(string comPath)
    {
        return $"{XPath.persistentDataPath}/{comPath}";
    }
    #endregion
}
