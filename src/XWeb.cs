using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Web requests run as coroutines on a hidden, scene-surviving object. Callbacks get null or
/// false when the request fails.
/// </summary>
public static class XWeb
{
    class XWebGo : MonoBehaviour
    {
    }

    static XWebGo runner;

    static MonoBehaviour Runner
    {
        get
        {
            if (runner == null)
            {
                var go = new GameObject("XWeb");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<XWebGo>();
            }
            return runner;
        }
    }

    public static UnityWebRequest Get(string url, Action<string> callback)
    {
        return Send(url, www => callback?.Invoke(www == null ? null : www.downloadHandler.text));
    }

    public static UnityWebRequest GetBytes(string url, Action<byte[]> callback)
    {
        return Send(url, www => callback?.Invoke(www == null ? null : www.downloadHandler.data));
    }

    /// <summary>
    /// Saves the body to localPath (folders created); the callback tells whether it was saved.
    /// </summary>
    public static UnityWebRequest WebGetAndSave(string url, string localPath, Action<bool> callback)
    {
        return Send(url, www =>
        {
            if (www == null)
            {
                callback?.Invoke(false);
                return;
            }
            try
            {
                XFile.WriteAllBytes(localPath, www.downloadHandler.data);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                callback?.Invoke(false);
                return;
            }
            callback?.Invoke(true);
        });
    }

    static UnityWebRequest Send(string url, Action<UnityWebRequest> onDone)
    {
        // A plain file path (streamingAssetsPath off Android) is read as a file URL.
        if (!url.Contains("://"))
            url = "file://" + url;
        var www = UnityWebRequest.Get(url);
        Runner.StartCoroutine(DoSend(www, onDone));
        return www;
    }

    static IEnumerator DoSend(UnityWebRequest www, Action<UnityWebRequest> onDone)
    {
        yield return www.SendWebRequest();
        if (www.isNetworkError || www.isHttpError)
        {
            XDebugger.Log(XLogType.Network, www.url + " " + www.error);
            onDone(null);
        }
        else
        {
            onDone(www);
        }
    }
}
