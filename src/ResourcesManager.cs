/*
 * Game module exposing static load helpers over one shared IResourcesLoader, which InitModule
 * creates and initializes. Update roughly every 5 seconds asks the loader to unload bundles no
 * longer referenced. The static methods forward straight to the loader, so they need InitModule to
 * have run. CreateGameObject, CreateGameObjectAsy and GetConfigJson are built on those loads.
 */
using UnityEngine;

public class ResourcesManager : GameModuleBase
{
    public static ResourcesManager instance { protected set; get; }
    static IResourcesLoader loader;

    //有的时候需要在其他脚本中等ResourcesManager初始化完毕后再调用一些接口
    public static System.Action OnResourcesManagerInit;

    protected float passTime = 0f;
    const float CHECK_TIME = 5f;

    public override void InitModule(params object[] args)
    {
        if (IsInit)
        {
            return;
        }

        // With no Main instance the module is marked initialized without creating a loader and
        // without raising OnResourcesManagerInit.
        if (Main.instance == null)
        {
            IsInit = true;
            return;
        }

        var isUserAB = MainArgs.IsUseAssetBundle();
        //create a default assetBundle loader，you also can build your own loader
        if (loader == null)
        {
            loader = new ResourcesAssetBundleLoader();
        }
        loader.Initialize();
        IsInit = true;
        OnResourcesManagerInit?.Invoke();
    }


    public static GameObject CreateGameObject(string path, Transform parent = null,bool stayWorldPosition = false)
    {
        GameObject item = ResourcesManager.Load<GameObject>(path);
        if (null != item)
            return GameObject.Instantiate(item, parent, stayWorldPosition);

        Debug.Log(path + "  is null");
        return null;
    }

    public static void CreateGameObjectAsy(string path, Transform parent, System.Action<GameObject> callback, bool stayWorldPosition = false)
    {
        ResourcesManager.LoadAsync<GameObject>(path, (res) =>
        {
            // A missing asset is logged and the callback still runs, with null.
            if (res == null)
            {
                XDebugger.LogError(XLogInfo.Common, string.Format("找不到ab文件{0}", path));
                callback?.Invoke(null);
                return;
            }
            var obj = GameObject.Instantiate(res, parent, stayWorldPosition);
            callback?.Invoke(obj);
        });
    }

    public static Object Load(string path)
    {
        return loader.Load(path);
    }

    public static Object Load(string path, System.Type type)
    {
        return loader.Load(path, type);
    }

    public static T Load<T>(string path) where T : Object
    {
        return loader.Load<T>(path);
    }

    public static void LoadAsync(string path, System.Action<Object> callback)
    {
        loader.LoadAsync(path, callback);
    }

    public static void LoadAsync(string path, System.Type type, System.Action<Object> callback)
    {
        loader.LoadAsync(path, type, callback);
    }

    public static void LoadAsync<T>(string path, System.Action<T> callback) where T : Object
    {
        loader.LoadAsync<T>(path, callback);
    }

    public static void Release(Object obj)
    {
        loader.ReleaseAsset(obj);
    }

    public static string[] LoadScene(string path)
    {
        return loader.LoadScene(path);
    }

    public override void Update()
    {
        passTime += Time.deltaTime;
        // Resets to zero instead of subtracting 5, so overshoot is dropped; with 0.3 s frames, 17
        // frames reach 5.1, the check fires and the extra 0.1 s is lost.
        if (passTime > CHECK_TIME)
        {
            passTime = 0f;
            if (null != loader)
            {
                loader.CheckRelease();
            }
        }
    }

    public override void DisposeModule()
    {
        loader.Dispose();
        loader = null;
    }

    public static string GetConfigJson(string fileName)
    {
        // Example: "item" becomes "config/item.json", which lowercased is also the bundle key.
        TextAsset res = Load<TextAsset>("config/" + fileName + ".json");
        if (null != res)
            return res.text;
        else
            return null;
    }
}
