/*
 * Lifecycle contracts for game modules, fight and pray scene components, pooled objects, resource
 * loading, the SDK bridge and UI index providers. Modules and scene components follow init, an
 * "all initialized" notification, and dispose, so code inside them can rely on their peers once
 * that notification arrives. Resource loading has synchronous and callback-based asynchronous
 * forms, and SDK operations report back through string callbacks.
 */
using System;
using System.Collections.Generic;

public interface IFightSceneComp
{
    bool isInit { get; }
    void InitFightSceneComp(FightScene scene);
    /// <summary>
    /// Runs after every component of the scene has been initialized, which makes it the point where
    /// a component can use the others.
    /// </summary>
    void OnFightSceneAllCompsInitFinish();
    void DisposeFightSceneComp();
}

public interface IGameModule : IOldInterface
{
    bool IsInit { get; }
    string ModuleName { get; }
    /// <summary>
    /// Takes untyped arguments, so each module must unpack them in the order its caller passes
    /// them.
    /// </summary>
    void InitModule(params object[] args);
    void OnAllModuleInitFinish();
    void DisposeModule();
    void OnLoginSuccess();
    void Update();
    void FixedUpdate();
    void OnLogout();
    void OnMvcReset();
}

public interface IOldInterface
{
    void SetOldApi(params object[] args);
}

public interface IPoolObject
{
    /// <summary>
    /// GetPoolObjectLife gives a float lifetime, and OnPoolGet and OnPoolBack mark when the object
    /// is taken from the pool and when it is returned.
    /// </summary>
    float GetPoolObjectLife();
    void OnPoolBack();
    void OnPoolGet();
}

public interface IPraySceneComp
{
    bool isInit { get; }
    void InitPraySceneComp(PrayScene scene);
    void OnPraySceneAllCompsInitFinish();
    void DisposePraySceneComp();
}

public interface IResourcesLoader
{
    void Initialize();
    T Load<T>(string path) where T : UnityEngine.Object;
    UnityEngine.Object Load(string path, Type type);
    UnityEngine.Object Load(string path);
    /// <summary>
    /// Each asynchronous overload returns nothing and delivers the loaded object through its
    /// callback.
    /// </summary>
    void LoadAsync(string path, Type type, Action<UnityEngine.Object> callback);
    void LoadAsync<T>(string path, Action<T> callback) where T : UnityEngine.Object;
    void LoadAsync(string path, Action<UnityEngine.Object> callback);
    string[] LoadScene(string path);
    void Dispose();
    void ReleaseAsset(UnityEngine.Object obj);
    void CheckRelease();
}

public interface ISdk
{
    void Init(Action<string> callback);
    void DoString(string content, Action<string> callback);
    void ShowBanner();
    void CloseBanner();
    void ShowVideoAds(string place, Action<string> callback);
    bool HasVideoAds(string place);
    void ShowRewardedAds(string place, Action<string> callback);
    bool HasRewardedAds(string place);
    void BuyProduct(string key, Action<string> callback);
    bool HasProduct(string key);
    /// <summary>
    /// Takes a def value to fall back on when no price string can be supplied.
    /// </summary>
    string GetProductPriceString(string key, string def);
    List<string> GetProductInfos(List<string> def);
}

public interface IUIIndexProvider
{
    XEvent<string> OnKeyChanged { get; }
    string GetCurKey();
    string SetCurKey(string key);
    List<string> GetKeys();
}

public interface IUIWindowInfo
{
    bool isOpen { get; }
}
