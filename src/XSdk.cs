/*
 * An ISdk that finishes Init at once with a log line and a null result, and completes BuyProduct
 * with null. Product and ad checks always return true and price queries return the default;
 * banner, ad display and DoString do nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class XSdk : MonoBehaviour, ISdk
{
    public void Init(Action<string> callback)
    {
        Debug.Log("XSdk Init");
        callback?.Invoke(null);
    }

    public void BuyProduct(string key, Action<string> callback)
    {
        // Null is passed as the callback's result, the same value Init reports.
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
