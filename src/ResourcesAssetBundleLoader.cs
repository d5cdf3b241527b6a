/*
 * Loads AssetBundles from the persistent data folder and caches each in a dictionary keyed by
 * bundle name, which the load methods take as the lowercased asset path. Initialize must run
 * first, because it loads the manifest that every dependency lookup reads. On a cache miss a
 * public load reads the bundle's dependencies first and then the bundle. On a hit it only adds a
 * reference. It then asks the AssetBundleRef for the asset. SubBundleRef lowers counts, and
 * CheckRelease later unloads bundles at zero with no pending async load.
 */
using DG.Tweening;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;

using Debug = UnityEngine.Debug;

public class ResourcesAssetBundleLoader : IResourcesLoader
{
    /// <summary>
    /// An entry exists only for bundles that loaded successfully; a failed load leaves no key.
    /// </summary>
    private Dictionary<string, AssetBundleRef> loadedBundles = new Dictionary<string, AssetBundleRef>();

    private string allAssetBundlePath = XPath.assetbundlePersistentDataPath + "/";
    /// <summary>
    /// The file named "assetbundle" in the bundle folder holds the manifest bundle.
    /// </summary>
    private string assetBundleMainPath = XPath.assetbundlePersistentDataPath + "/assetbundle";
    private AssetBundle manifestBundle;
    private AssetBundleManifest mainManifest;
    private bool isInit;

    /// <summary>
    /// 初始化  这个方法主要加载主包，也就是所有包的依赖包，加载完依赖包之后才能
    /// 加载其他包
    /// </summary>
    public void Initialize()
    {
        // Repeat calls keep the first manifest and do not reload it.
        if (isInit)
        {
            return;
        }

        //所有ab的主依赖包
        manifestBundle = AssetBundle.LoadFromFile(assetBundleMainPath);
        //得到主包里面的主依赖文件ab
        mainManifest = manifestBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
        isInit = true;
    }

    private void LoadAssetBundleAndDependences(string bundleName)
    {
        //递归的先加载所有的包,即缓存所有的依赖包
        var dependences = GetAllDependencies(bundleName);
        // Unity's GetAllDependencies also returns indirect dependencies. Each is loaded before the
        // bundle itself and gets one reference per cache-miss load of the bundle.
        if (dependences.Length > 0L)
        {
            for (int i = 0; i < dependences.Length; i++)
            {
                LoadAssetBundle(dependences[i]);
            }
        }

        //最后加载自身包
        LoadAssetBundle(bundleName);
    }

    /// <summary>
    /// 加载Assetbundle，我们给Assetbundle起名的时候，就是AB包的相对于SourceAssetras加路径，(而不是真正的绝对路径)
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="addRef"></param>
    /// <returns></returns>
    private AssetBundleRef LoadAssetBundle(string bundleName, bool addRef = true)
    {
        // Cache hit: only the count rises and the file is not read again.
        if (loadedBundles.ContainsKey(bundleName))
        {
            var cachedABRef = loadedBundles[bundleName];
            cachedABRef.AddRef();
            return cachedABRef;
        }

        var fullPath = allAssetBundlePath + bundleName;

        // On a missing file or failed load nothing is cached, so callers see no key and return
        // null; the async methods then never call their callback.
        if (!File.Exists(fullPath))
        {
            XDebugger.LogError(40, "assetbundle not found: " + fullPath);
            return null;
        }

        var assetBundle = AssetBundle.LoadFromFile(fullPath);

        if (assetBundle == null)
        {
            return null;
        }

        var abRef = new AssetBundleRef(assetBundle);
        loadedBundles.Add(bundleName, abRef);
        abRef.AddRef();

        return abRef;
    }


    public void SubBundleRef(string path)
    {
        // Lowercased to match the keys the load methods create.
        var bundleName = path.ToLower();

        if (loadedBundles.ContainsKey(bundleName))
        {
            SubAndCheckNeedRemove(loadedBundles[bundleName]);
            // Dependencies are decremented only when this bundle reaches zero, matching loads that
            // add dependency references only on a cache miss. Example: at count 2, one call leaves
            // 1 and the dependencies unchanged; a second call leaves 0 and each dependency loses
            // 1.
            if (loadedBundles[bundleName].refCount <= 0)
            {
                var dependences = GetAllDependencies(bundleName);
                if (dependences.Length > 0L)
                {
                    for (int i = 0; i < dependences.Length; i++)
                    {
                        SubAndCheckNeedRemove(loadedBundles[dependences[i]]);
                    }
                }
            }
        }
    }

    private void SubAndCheckNeedRemove(AssetBundleRef refInfo)
    {
        refInfo.SubRef();
    }

    /// <summary>
    /// 检测加载过的AssetBundle释放依赖关系
    /// </summary>
    public void CheckRelease()
    {
        // Candidates are copied first because removing from loadedBundles inside its own foreach
        // would throw. Unload(true) also destroys objects loaded from those bundles.
        Dictionary<string, AssetBundleRef> tempLoadedBundle = new Dictionary<string, AssetBundleRef>();
        foreach (var bundle in loadedBundles)
        {
            if (bundle.Value.CanRelease())
            {
                tempLoadedBundle[bundle.Key] = bundle.Value;
            }
        }
        foreach (var bundle in tempLoadedBundle)
        {
            bundle.Value.bundle.Unload(true);
            loadedBundles.Remove(bundle.Key);
        }
    }

    private Dictionary<int, int> assetbundleIds = new Dictionary<int, int>();
    public void ReleaseAsset(UnityEngine.Object obj)
    {
        if (assetbundleIds.ContainsKey(obj.GetInstanceID()))
        {

        }
    }

    public string[] GetAllDependencies(string bundlePath)
    {
        // Reads mainManifest, so this throws if Initialize has not run.
        return mainManifest.GetAllDependencies(bundlePath);
    }

    public string[] LoadScene(string path)
    {
        var bundleName = path.ToLower().Replace('/', '/');
        if (!loadedBundles.ContainsKey(bundleName))
        {
            LoadAssetBundleAndDependences(bundleName);
        }
        else
        {
            loadedBundles[bundleName].AddRef();
        }

        // Checked again because the load above may have failed and cached nothing.
        if (loadedBundles.ContainsKey(bundleName))
        {
            return loadedBundles[bundleName].bundle.GetAllScenePaths();
        }
        return null;
    }

    public void Dispose()
    {
        foreach (var item in loadedBundles)
        {
            if (item.Value != null)
            {
                item.Value.bundle.Unload(true);
            }
        }
        loadedBundles.Clear();

        // This also unloads the manifest bundle, which is not kept in loadedBundles.
        AssetBundle.UnloadAllAssetBundles(true);
    }

    public T Load<T>(string path) where T : UnityEngine.Object
    {
        if (path == null)
        {
            return null;
        }
        //需要自动去掉路径头部
        //unity设置assetbundle的名字是将头部的路径去掉的，比如Assets/Assetbundle/在名字里面是没有的
        var bundleName = path.ToLower().Replace('/', '/');
        if (!loadedBundles.ContainsKey(bundleName))
        {
            LoadAssetBundleAndDependences(bundleName);
        }
        else
        {
            loadedBundles[bundleName].AddRef();
        }

        if (loadedBundles.ContainsKey(bundleName))
        {
            // The bundle key is lowercased but the asset name keeps the caller's case.
            return loadedBundles[bundleName].LoadAsset<T>(path);
        }

        return null;
    }

    public UnityEngine.Object Load(string path, Type type)
    {
        //需要自动去掉路径头部
        //unity设置assetbundle的名字是将头部的路径去掉的，比如Assets/Assetbundle/在名字里面是没有的
        var bundleName = path.ToLower().Replace('/', '/');
        if (!loadedBundles.ContainsKey(bundleName))
        {
            LoadAssetBundleAndDependences(bundleName);
        }
        else
        {
            loadedBundles[bundleName].AddRef();
        }

        if (loadedBundles.ContainsKey(bundleName))
        {
            return loadedBundles[bundleName].LoadAsset(type, path);
        }

        return null;
    }

    public UnityEngine.Object Load(string path)
    {
        return Load<UnityEngine.Object>(path);
    }

    /// <summary>
    /// 异步
    /// </summary>
    /// <param name="path"></param>
    /// <param name="type"></param>
    /// <param name="callback"></param>
    public void LoadAsync(string path, Type type, Action<UnityEngine.Object> callback)
    {
        //需要自动去掉路径头部
        //unity设置assetbundle的名字是将头部的路径去掉的，比如Assets/Assetbundle/在名字里面是没有的
        var bundleName = path.ToLower().Replace('/', '/');
        if (!loadedBundles.ContainsKey(bundleName))
        {
            LoadAssetBundleAndDependences(bundleName);
        }
        else
        {
            loadedBundles[bundleName].AddRef();
        }

        if (loadedBundles.ContainsKey(bundleName))
        {
            // Only the asset load is asynchronous; the bundle and its dependencies were read
            // synchronously above.
            loadedBundles[bundleName].LoadAssetAsy(type, path, callback);
        }
    }

    public void LoadAsync<T>(string path, Action<T> callback) where T : UnityEngine.Object
    {
        //需要自动去掉路径头部
        //unity设置assetbundle的名字是将头部的路径去掉的，比如Assets/Assetbundle/在名字里面是没有的
        var bundleName = path.ToLower().Replace('/', '/');
        if (!loadedBundles.ContainsKey(bundleName))
        {
            LoadAssetBundleAndDependences(bundleName);
        }
        else
        {
            loadedBundles[bundleName].AddRef();
        }

        if (loadedBundles.ContainsKey(bundleName))
        {
            loadedBundles[bundleName].LoadAssetAsy(path, callback);
        }
    }

    public void LoadAsync(string path, Action<UnityEngine.Object> callback)
    {
        //需要自动去掉路径头部
        //unity设置assetbundle的名字是将头部的路径去掉的，比如Assets/Assetbundle/在名字里面是没有的
        LoadAsync(path, typeof(UnityEngine.Object), callback);
    }
}
