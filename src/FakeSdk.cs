using System;
using System.Collections.Generic;
using UnityEngine;

public class FakeSdk : MonoBehaviour, ISdk
{
    public void BuyProduct(string key, Action<string> callback)
    {
        Debug.Log("FakeSdk Init");
        callback?.Invoke(null);
    }

    public void CloseBanner()
    {
    }

    public void DoString(string content, Action<string> callback)
    {
    }

    public List<string> GetProductInfos(List<string> def)
    {
        return def;
    }

    public string GetProductPriceString(string key, string def)
    {
        return def;
    }

    public bool HasProduct(string key)
    {
        return true;
    }

    public bool HasRewardedAds(string place)
    {
        return true;
    }

    public bool HasVideoAds(string place)
    {
        return true;
    }

    /// <summary>
    /// The callback is ignored here, so a caller waiting on Init for startup never continues with
    /// this implementation.
    /// </summary>
    public void Init(Action<string> callback)
    {
    }

    public void ShowBanner()
    {
    }

    public void ShowRewardedAds(string place, Action<string> callback)
    {
    }

    public void ShowVideoAds(string place, Action<string> callback)
    {
    }
}
