/*
 * Downloads a set of files with at most 20 running at once and starts a queued one after each
 * success. A failed file is restarted in place until it has made three attempts. The third failure
 * stops every running download, empties the queue and fires onFailed, then onFinish. When all
 * succeed, onAllSuccess then onFinish fire. With an empty list nothing starts and no callback
 * fires.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SimpleDownLoaders 
{
    /// <summary>
    /// 总数
    /// </summary>
    public int totalCount { private set; get; }
    /// <summary>
    /// 下载完成
    /// </summary>
    public int FinishedCount { private set; get; }
    private Queue<ASimpleDownLoader> needDownloader;//需要下载的队列

    List<ASimpleDownLoader> curDownloads;

    /// <summary>
    /// 完成大小
    /// </summary>
    public ulong FinishSize { private set; get; }
    /// <summary>
    /// 总大小
    /// </summary>
    public ulong TotalSize { private set; get; }

    public Action onAllSuccess;

    public Action<int, bool> onOneFinish;

    public Action onFinish;

    public Action onFailed;

    int maxDownloadingCount = 20;
    

    public SimpleDownLoaders(List<string> comPaths, bool isTemp = true)
    {
        needDownloader = new Queue<ASimpleDownLoader>();

        curDownloads = new List<ASimpleDownLoader>();

        // Fixed here; the whole batch counts as successful when FinishedCount reaches it.
        totalCount = comPaths.Count;

        for (int i = 0; i < comPaths.Count; i++)
        {
            var downloader = new ASimpleDownLoader(comPaths[i], isTemp);
            needDownloader.Enqueue(downloader);
        }
    }

    public SimpleDownLoaders(List<ASimpleDownLoader> downLoaders)
    {
        needDownloader = new Queue<ASimpleDownLoader>();

        curDownloads = new List<ASimpleDownLoader>();

        totalCount = downLoaders.Count;

        for (int i = 0; i < downLoaders.Count; i++)
        {

            needDownloader.Enqueue(downLoaders[i]);
        }
    }
    public void Start()
    {

        foreach (var temp in needDownloader)
        {
            // Sums each downloader's size field. Downloaders built from paths leave size at 0, so
            // TotalSize stays 0 unless sizes were assigned beforehand.
            TotalSize += temp.size;
        }

        StartDownloadAll();
    }


    private void StartDownloadAll()
    {


        // Example: with 25 queued, len is 20. The other 5 start one per success through
        // DownloadOne.
        int len = Mathf.Min(maxDownloadingCount, needDownloader.Count);
        for (int i = 0; i < len; i++)
        {
            DownloadOne();
        }
    }


    private void DownloadOne()
    {
        if (needDownloader.Count == 0)
        {
            return;
        }
        var downloader = needDownloader.Dequeue();
        // Each closure captures this downloader, so its handler removes the right entry from
        // curDownloads.
        downloader.onfail = () => OnOneFinishFail(downloader);
        downloader.onsucces = () => OnOneFinishSuccess(downloader);
        curDownloads.Add(downloader);
        downloader.Start();
    }

    private void OnOneFinishSuccess(ASimpleDownLoader downloader)
    {
        curDownloads.Remove(downloader);
        // Adds the bytes the request actually received, not the expected size.
        FinishSize += (ulong)downloader.www.downloadedBytes;

        FinishedCount++;
        onOneFinish(FinishedCount, true);

        if (FinishedCount == totalCount)
        {
            DownloadAllSuccess();
        }

        // Starting the next file after each success keeps the running count at the limit. Once the
        // queue is empty, this returns at once.
        DownloadOne();

    }
    private void OnOneFinishFail(ASimpleDownLoader downloader)
    {
        curDownloads.Remove(downloader);
        // The failed downloader was already removed from curDownloads, so StopAll does not dispose
        // it. A retry puts it back in that list before restarting it.
        if (downloader.retryCount == 3)
        {
            // retryCount reaches 3 after the third Start, so a file gets three attempts in total
            // before the batch is abandoned.
            StopAll();

            DownloadFail();
        }
        else
        {
            curDownloads.Add(downloader);
            downloader.Start();
        }
    }

    private void DownloadAllSuccess()
    {
        if(onAllSuccess != null)
        {
            onAllSuccess();
        }
        if (onFinish != null)
        {
            onFinish();
        }
    }

    private void DownloadFail()
    {
        if (onFailed != null)
        {
            onFailed();
        }
        if (onFinish != null)
        {
            onFinish();
        }
    }

    private void StopAll()
    {
        foreach (var curDownload in curDownloads)
        {
            curDownload.Des();
        }
        curDownloads.Clear();
        needDownloader.Clear();
    }
}
