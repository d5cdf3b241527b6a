/*
 * Brings the app's resources up to date in two stages: first it reconciles local files with what
 * ships in the app, then it pulls changes from the server. StartFix creates fresh per-run args and
 * handler, copies files staged in the temp folder by an earlier run into place, and loads the
 * built-in and local version records. If the built-in resource index is newer, the bundled res.zip
 * is extracted into persistent data first. The remote stage then downloads the version file,
 * compares indices, downloads the md5 list, and fetches every file whose hash changed into the
 * temp folder. Status text and progress reach the UI through handler, and outcomes through the
 * action fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using XLua;

[Hotfix]
public class HotFixManager : MonoBehaviour
{
    /// <summary>
    /// Passed as the key argument to XZip.UnZipAsy when the bundled res.zip is extracted.
    /// </summary>
    public const string ResUnZipKey = "resunzipkey";

    public enum FixState
    {
        None = 0,
        Started = 1,
        CheckMoveLastDownload = 5,
        UnZip = 10,
        StartRemoteFixing = 20,
        CheckVersionInfo = 25,
       
    }

    /// <summary>
    /// Per-run state created by StartFixNow and read or written by every later step.
    /// </summary>
    [Hotfix]
    class HotFixArgs
    {
        /// <summary>
        /// Created with a fixed key and a default of false. MarkNeedMoveFiles sets it when
        /// downloads sit in the temp folder, and MoveDownloadedFiles clears it after copying them.
        /// </summary>
        public SBool isNeedMoveTempFiles;

        public ProjectVersion remoteVersionInfo;
        public ProjectVersion localVersionInfo;

        /// <summary>
        /// Version shipped with the app. CheckIsNewGame compares it with the local record to decide
        /// whether the bundled archive must be extracted.
        /// </summary>
        public ProjectVersion buildInVersionInfo;
    }

    /// <summary>
    /// Status object polled by the UI. StartFixNow replaces it on each run, so readers must fetch
    /// handler again after StartFix.
    /// </summary>
    [Hotfix]
    public class HotFixHandler
    {
        public string state;
        public int finishFileCount;
        public int totalFileCount;
        public float totalBytes;
        public float finishBytes;

        public bool isFinish;
        public bool isUnziping;
        float curUnzipProgress = 0f;

        /// <summary>
        /// Checks in a fixed order: extraction first, then completion, then the byte ratio. A zero
        /// total returns 0 rather than dividing. For example, 250 finished bytes of 1000 gives
        /// 0.25.
        /// </summary>
        internal float GetProgressRate()
        {
            if (isUnziping) return GetUnzipingProgress();

            if (isFinish) return 1;

            if (totalBytes == 0) return 0;

            return finishBytes / totalBytes;
        }

        /// <summary>
        /// The value does not come from the extraction itself. Each call adds 0.01, so the tenth
        /// poll returns about 0.1, and nothing clamps the result.
        /// </summary>
        float GetUnzipingProgress()
        {
            curUnzipProgress += 0.01f;
            return curUnzipProgress;
        }
    }

    HotFixArgs args;

    HotFixHandler _handler;
    public HotFixHandler handler
    {
        private set => _handler = value;
        get => _handler;
    }

    public System.Action OnCanStartMainGame;
    public System.Action OnStartRemoteFix;
    public System.Action OnRemoteFixSuccess;
    public System.Action<string> OnRemoteFixFail;

    /// <summary>
    /// Keeps the object alive across scene loads so that pending download and unzip callbacks can
    /// still reach it.
    /// </summary>
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    public string GetStateString()
    {
        return "Fixing...";
    }

    public float GetStateProgress()
    {
        return 0;
    }

    public void StartFix()
    {
        StartFixNow();
    }

	private void StartFixNow()
	{
		args = new HotFixArgs();

		handler = new HotFixHandler();

		handler.state = "检查更新";

		// Reads the flag left by the previous run. It must come before GetNowVersionInfo, so that
		// a version file staged in temp is copied into place before it is read.
		args.isNeedMoveTempFiles = new SBool("HotFixManager_isNeedMoveTempFiles", false);
		if (args.isNeedMoveTempFiles.data)
		{
			MoveDownloadedFiles();
		}

		GetNowVersionInfo();
	}

	/// <summary>
	/// Copies every file under the temp folder to the same path with the "/" + tempKey segment
	/// removed. For example, root/{tempKey}/ui/a.ab goes to root/ui/a.ab. Backslashes are
	/// normalized first so the segment match works on Windows paths.
	/// </summary>
	protected void MoveDownloadedFiles()
	{
		XDebugger.Log(XLogType.Debugger, "Start MoveDownloadedFiles");
		var files = XFile.FileFind(XPath.tempPath, "*", System.IO.SearchOption.AllDirectories);

		foreach (var file in files)
		{
            var path = file.Replace("\\", "/");
            var toPath = path.Replace("/"+XPath.tempKey, ""); 
            XFile.FileCopy(path, toPath); 
        }
		
		// The flag is cleared only after all copies. The temp folder is then deleted and recreated
		// empty, ready for the next downloads.
		args.isNeedMoveTempFiles.data = false;
        XDebugger.Log(XLogType.Debugger, "MoveDownloadedFiles Finish");
		XFile.DirectoryDelete(XPath.tempPath, false);
        XFile.CreateDir(XPath.tempPath);
    }

	private void GetNowVersionInfo()
	{
		args.buildInVersionInfo = ProjectVersion.LoadBuildInConfig();
		// A missing or unreadable local version file is replaced by a default ProjectVersion, so
		// the comparison below always has an object to read.
		args.localVersionInfo = XJson.FormJsonWithFilePath<ProjectVersion>(XPath.ComPathToPersistentDataPath(XPath.versionFileComPath));

		if (args.localVersionInfo == null)
		{
			args.localVersionInfo = new ProjectVersion();
		}

		CheckIsNewGame();
	}

    private void CheckIsNewGame()
    {
        XDebugger.Log(XLogType.Debugger, "Check is new apk");

        // Uses a strict comparison: equal indices skip extraction and go straight to the remote
        // stage.
        if (args.buildInVersionInfo.ResVersionIndex > args.localVersionInfo.ResVersionIndex)
        {
            handler.state = "正在解压资源...(此过程不消耗流量)";

            XDebugger.Log(XLogType.Debugger, "New Apk, start unzip file!");
            UnZipBuildInResources();
        }
        else
        {
            XDebugger.Log(XLogType.Debugger, "Not New Apk,Start Remote Fix");
            OnLocalCheckFinish();
        }
    }

    private void UnZipBuildInResources()
    {
        handler.isUnziping = true;

        var zipFilePath = Application.streamingAssetsPath+ "/res.zip";

        CopyFilesAndroid(zipFilePath);
    }

    private void CopyFilesAndroid(string zipFilePath)
    {
        string targetPath = XPath.tempPath + "/res.zip";
        if (!XFile.DirExists(XPath.tempPath))
        {
            XFile.CreateDir(XPath.tempPath);
        }

        // A null result is treated like a finished extraction. The flow then continues with
        // UnZipSuccess, with nothing extracted.
        XWeb.GetBytes(zipFilePath, (bts) =>
        {
            if(bts != null)
            {
                XFile.WriteAllBytes(targetPath, bts);
                XDebugger.Log(XLogType.Debugger, "Res Copy Success");
                UnZipFile(targetPath);
            }
            else
            {
                XDebugger.Log(XLogType.Debugger, "Res Copy Fail");
                UnZipSuccess();
            }
        });
    }

    private void UnZipFile(string targetPath)
	{
	    // A missing archive also counts as success, so the remote stage still runs.
	    if (XFile.FileExists(targetPath) == false)
		{
			UnZipSuccess();
			return;
		}
        
		var zipKey = ResUnZipKey;
		XZip.UnZipAsy(targetPath, XPath.persistentDataPath, zipKey,
			(suc) =>
			{
				if (suc)
					UnZipSuccess();
				else
					UnZipFailed();
			});
	}

	private void UnZipFailed()
	{
		handler.state = "解压资源失败";
		handler.isUnziping = false;
		XDebugger.Log(XLogType.Debugger, "Unzip  Fail!");
		RemoteFixFail("unzip build in res fail");
	}

	private void UnZipSuccess()
	{
		handler.isUnziping = false;
		XDebugger.Log(XLogType.Debugger, "Unzip  Success!");

        // After extraction, the local version comes from Main.ProjectVersion rather than from the
        // file on disk.
        args.localVersionInfo = Main.ProjectVersion;
        
        OnLocalCheckFinish();
	}

    /// <summary>
    /// The base flow lets the game start before the remote check begins. Subclasses can override
    /// this to change that order.
    /// </summary>
    protected virtual void OnLocalCheckFinish()
    {
        OnCanStartMainGame();
        StartRemoteFix();
    }

    protected virtual void StartRemoteFix()
    {
        OnStartRemoteFix?.Invoke();
        XDebugger.Log(XLogType.Debugger, "StartRemoteFix");

        handler.state = "正在更新";
        CheckRemoteResInfo();

    }

    private void CheckRemoteResInfo()
    {
        handler.state = "检查版本信息";

        XDebugger.Log(XLogType.Debugger, "CheckRemoteResInfo...");

        var fileComPath = XPath.versionFileComPath;

        var url = XPath.ComPathToServerPath(fileComPath);
        var localPath = XPath.tempPath + "/" + fileComPath;


        // The remote version file is saved under temp, not persistent data. The local record
        // therefore changes only when staged files are moved.
        XWeb.WebGetAndSave(url, localPath, (suc) =>
        {
            if (suc)
            {
                args.remoteVersionInfo = XJson.FormJsonWithFilePath<ProjectVersion>(localPath);

                if (args.remoteVersionInfo != null)
                {
                    CheckNeedRemoteFix();
                }
                else
                {
                    handler.state = "版本信息为空";
                    RemoteFixFail("version info error...");
                }
            }
            else
            {
                handler.state = "远程版本信息为空";
                RemoteFixFail("version info empty...");
            }
        });
    }

    void CheckNeedRemoteFix()
    {
        handler.state = "对比版本信息";
        
        XDebugger.Log(XLogType.Debugger, "RemoteVersion=" + args.remoteVersionInfo.ResVersionIndex);
        XDebugger.Log(XLogType.Debugger, "LocalVersion=" + args.localVersionInfo.ResVersionIndex);

        // A remote index at or below the local one needs no download. For example, remote 12 with
        // local 12 finishes here, while remote 13 continues to the md5 list.
        if (args.remoteVersionInfo.ResVersionIndex <= args.localVersionInfo.ResVersionIndex)
        {
            //无需更新
            XDebugger.Log(XLogType.Debugger, " same res versoin, donot need any update");
            AllUpdateFinished();
            return;
        }
        else
        {
            XDebugger.Log(XLogType.Debugger, $"not same res version, need update from {args.localVersionInfo.ResVersionIndex} to {args.remoteVersionInfo.ResVersionIndex}");
            DownLoadMd5Files();
        }
    }
    
    private void DownLoadMd5Files()
	{
        handler.state = "正在下载更新信息...";

        XDebugger.Log(XLogType.Debugger,"start download md5 file");

		var fileComPath = XPath.md5FileCommomPath;
		var url = XPath.ComPathToServerPath(fileComPath);

		var localTempPath = XPath.tempPath + "/" + fileComPath;
		var localPath = XPath.ComPathToPersistentDataPath(fileComPath);

		

		XWeb.WebGetAndSave(url, localTempPath, (suc) =>
		{
			if (suc)
			{

                XDebugger.Log(XLogType.Debugger, "md5 download success");

                var remoteMd5 = XFile.ReadAllText(localTempPath);
				var localMd5 = XFile.ReadAllText(localPath);

				// Only the remote content is checked for emptiness. An empty local list is handled
				// in CompMd5Files.
				if (string.IsNullOrEmpty(remoteMd5))
				{
					RemoteFixFail("md5 file error..");
					handler.state = "更新信息为空...";
				}
				else
				{
					CompMd5Files(localMd5, remoteMd5);
				}
			}
			else
			{
                handler.state = "更新信息下载失败...";
                RemoteFixFail("download Md5 File Fail");
			}
		});
    }

	/// <summary>
	/// A file is selected when its key is missing locally or its md5 differs. For example, remote
	/// {a:1, b:2, c:3} against local {a:1, b:9} selects b and c. Keys that exist only locally are
	/// left alone.
	/// </summary>
	private void CompMd5Files(string localMd5, string remoteMd5)
	{
        handler.state = "对比更新信息...";

        var remoteMd5Infos = GetMd5Infos(remoteMd5);
		var localMd5Infos = GetMd5Infos(localMd5);

		var newMd5Infos = new Dictionary<string, Md5Config>();

		// With no usable local list, every remote entry counts as new and is downloaded.
		if(localMd5Infos == null)
		{
			localMd5Infos = new Dictionary<string, Md5Config>();
		}

		if (remoteMd5Infos != null)
		{
			foreach (var item in remoteMd5Infos)
			{
				if (localMd5Infos.ContainsKey(item.Key) == false)
				{
					newMd5Infos.Add(item.Key, item.Value);
				}else if(localMd5Infos[item.Key].md5 != item.Value.md5)
				{
					newMd5Infos.Add(item.Key, item.Value);
				}
			}
		}
		else
		{
            // An unparsable remote list ends as success without setting the move flag.
            RemoteFixSuccess();
            return;
		}

		DownLoadFixedAssets(newMd5Infos);
	}

    /// <summary>
    /// Set when downloading starts, so the UI can read its counters.
    /// </summary>
    public SimpleDownLoaders mDownloader { private set; get; }

    /// <summary>
    /// Even with nothing to download, the move flag is still set, because the version and md5 files
    /// just fetched wait in temp.
    /// </summary>
    private void DownLoadFixedAssets(Dictionary<string, Md5Config> needDownLoad)
    {
        if (needDownLoad.Count > 0)
        {
            XDebugger.Log(XLogType.Debugger, "Start Download Need Update File");
            handler.state = "正在下载...";
        }
        else
        {
            XDebugger.Log(XLogType.Debugger, "Not File Need To Download");
            MarkNeedMoveFiles();
            RemoteFixSuccess();
            return;
        }
        
        var aList = new List<ASimpleDownLoader>();
        foreach (var item in needDownLoad)
        {
            var downLoadItem = new ASimpleDownLoader(item.Key, true);

            downLoadItem.size = item.Value.size;

            aList.Add(downLoadItem);
        }

        mDownloader = new SimpleDownLoaders(aList);

        // Callbacks are attached before Start so that no completion event can be missed.
        mDownloader.onFailed = () =>
        {
            RemoteFixFail("Download update res fail");
            handler.state = "下载失败...";
        };
        mDownloader.onAllSuccess = () =>
        {
            MarkNeedMoveFiles();
            RemoteFixSuccess();
        };
        mDownloader.onOneFinish = (id, suc) =>
        {
            handler.finishFileCount = mDownloader.FinishedCount;
            handler.finishBytes = mDownloader.FinishSize;
            OnFixProgress(id, suc, mDownloader.totalCount);
        };

        mDownloader.Start();


        // Totals are read after Start; before that the handler keeps the 0 set in its constructor.
        handler.totalBytes = mDownloader.TotalSize;
        handler.totalFileCount = mDownloader.totalCount;
    }

    Dictionary<string, Md5Config> GetMd5Infos(string content)
    {
        return Md5Config.LoadForceMd5WithContent(content);
    }

	private void MarkNeedMoveFiles()
	{
		XDebugger.Log(XLogType.Debugger, "Mark Move File");
		args.isNeedMoveTempFiles.data = true;
	}

    /// <summary>
    /// Writes the finished item's id into finishFileCount, overwriting the value set just before in
    /// onOneFinish, and records the downloader's total.
    /// </summary>
    private void OnFixProgress(int index, bool success, int total)
    {
        handler.finishFileCount = index;
        handler.totalFileCount = total;
    }

    /// <summary>
    /// Leaves handler.state unchanged. Callers set their own failure text.
    /// </summary>
    private void RemoteFixFail(string reason)
    {
        Debug.Log("Remote Fix Fail:" + reason);
        OnRemoteFixFail?.Invoke(reason);
    }

    /// <summary>
    /// Reports success, then hands over to AllUpdateFinished, which subclasses can override to
    /// start the game.
    /// </summary>
    protected virtual void RemoteFixSuccess()
    {
        handler.state = "版本更新成功";
        Debug.Log("On RemoteFixSuccess!");
        OnRemoteFixSuccess?.Invoke();

        AllUpdateFinished();
    }

    protected virtual void AllUpdateFinished()
    {
        handler.state = "正在进入游戏";
    }
}
