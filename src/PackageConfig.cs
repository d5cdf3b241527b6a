using UnityEngine;

public static class PackageConfig
{
    public static string Channel_URL = "file:///" + AssetBundleUtil.GetStreamingAssetsPath();
}
