/*
 * Runs XZip.UnzipFile on a background thread at Start, using the archive, output and password
 * fields, which must be set before then. The worker thread only writes isUnZiping and isUnZipSuc.
 * Update reads them on the main thread, calls _unzipCallback once, and then destroys the object.
 */
using UnityEngine;
using System.IO.Compression;
using System.Threading;
using System;

public class AUnZipGo : MonoBehaviour
{
    public bool isUnZiping;
    public bool isUnZipSuc;
    public System.Action<bool> _unzipCallback;
    public Action<float> onProgress;
    public string _filePathName;
    public string _outputPath;
    public string _password;

    // Use this for initialization
    void Awake()
    {
        // Keeps the object and its pending callback alive across scene loads until Update destroys
        // it.
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start()
    {
        new Thread(() =>
        {
            UnzipAtThread(_filePathName, _outputPath, _password);
        }).Start();
    }

    void UnzipAtThread(string _filePathName, string _outputPath, string _password = null)
    {
        XZip.UnzipFile(_filePathName, _outputPath, _password, (bool res)=> {
            isUnZiping = false;
            isUnZipSuc = res;
        });
    }


    void Update()
    {
        if (!isUnZiping && _unzipCallback != null)
        {
            _unzipCallback.Invoke(isUnZipSuc);
            _unzipCallback = null;
            Destroy(gameObject);
        }
    }
}
