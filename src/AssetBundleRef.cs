/*
 * Wraps one loaded AssetBundle with a reference count and a pending-load flag, which the loader
 * reads through CanRelease to decide when to unload it. Every asset name gets the prefix
 * "Assets/assetbundle/" before lookup, so callers pass paths relative to that folder.
 */
using System;
using UnityEngine;
using XLua;

public class AssetBundleRef
{
    public string bundlePath;          //AB包的路径，当然不带后缀名

    public AssetBundle bundle { private set; get; }               //AB包对象

    int m_refCount = 0;             //AB包加载引用
    public int refCount
    {
        get { return m_refCount; }
        private set { m_refCount = value; }
    }

    /// <summary>
    /// A bundle whose async load is still pending stays resident even at zero references.
    /// </summary>
    public bool CanRelease()
    {
        return refCount <= 0 && !isLoading;
    }

    public AssetBundleRef(AssetBundle bundle)
    {
        this.bundle = bundle;
    }

    /// <summary>
    /// Clamps at zero, so extra releases never push the count negative and the next AddRef starts
    /// again from 1.
    /// </summary>
    public void SubRef()
    {
        refCount -= 1;
        if (refCount < 0)
        {
            refCount = 0;
        }
    }

    public void AddRef()
    {
        refCount += 1;
    }

    public void LoadSceneAsy(System.Action<string> callback)
    {
    }

    bool isLoading;
    public void LoadAssetAsy<T>(string assetName, System.Action<T> callback)
            where T : UnityEngine.Object
    {
        isLoading = true;
        // Example: assetName "ui/btn.prefab" is looked up as "Assets/assetbundle/ui/btn.prefab";
        // the callback gets null if the asset is missing or is not a T.
        var hander = bundle.LoadAssetAsync<T>("Assets/assetbundle/" + assetName);
        hander.completed += (res) =>
        {
            isLoading = false;
            callback?.Invoke(hander.asset as T);
        };
    }


    //assetName:带相对路径的资源名，加载的时候会自动的得到完整相对路径，assetbundle打包用的相对路径
    public void LoadAssetAsy(Type type, string assetName, System.Action<UnityEngine.Object> callback)
    {
        isLoading = true;
        var hander = bundle.LoadAssetAsync("Assets/assetbundle/" + assetName, type);
        hander.completed += (res) =>
        {
            isLoading = false;
            callback?.Invoke(hander.asset);
        };
    }


    public T LoadAsset<T>(string assetName)
              where T : UnityEngine.Object
    {
        return bundle.LoadAsset<T>("Assets/assetbundle/" + assetName);
    }

    public UnityEngine.Object LoadAsset(Type type, string assetName)
    {
        return bundle.LoadAsset("Assets/assetbundle/" + assetName, type) as UnityEngine.Object;
    }
}
