/*
 * Wraps one download of a URL into a local file and reports the outcome through flags and optional
 * callbacks. Start can be called again to retry: each call clears both flags, increments
 * retryCount and replaces www with a new request, so retryCount equals the number of attempts.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;

public class ASimpleDownLoader
{
    /// <summary>
    /// 下载进度0-1之间
    /// </summary>
    public float progress { private set; get; }
    /// <summary>
    /// 下载重试次数
    /// </summary>
    public int retryCount { private set; get; }

    public int index;
    public UnityWebRequest www;

    public string url;

    public string localPath;

    /// <summary>
    /// Neither constructor sets this. Callers assign it so SimpleDownLoaders can sum an expected
    /// total.
    /// </summary>
    public ulong size;

    

    public Action onsucces;

    public Action onfail;




    public bool isSuccess;
    public bool isFail;

    public ASimpleDownLoader(string url, string localPath)
    {
        this.url = url;
        this.localPath = localPath;
    }

    public ASimpleDownLoader(string comPath, bool isTemp = true)
    {
        // Both the server URL and the local path come from the same comPath; isTemp only affects
        // the local path.
        url = XPath.ComPathToServerPath(comPath);
        localPath = XPath.ComPathToLocalDownloadPath(comPath, isTemp);
    }

    public void Start()
    {
        isSuccess = false;
        isFail = false;
        retryCount ++;
        www = XWeb.WebGetAndSave(url, localPath,delegate(bool res)
        {
            if (res)
            {
                isSuccess = true;
                if(onsucces!= null)
                {
                    onsucces();
                }
            }
            else
            {
                isFail = true;
                if (onfail != null)
                {
                    onfail();
                }
            }
        }

            );
    }

    public void Des()
    {
        www.Dispose();
    }
}
