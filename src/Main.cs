/*
 * Bootstraps the app as a single persistent object: Awake registers the static instance, keeps the
 * screen awake and loads or creates a device GUID stored under "MainGUID". Start reads the
 * user-agreement flag and runs StartNow, either at once or after 0.1 s. StartNow loads the project
 * config and version, optionally enables Bugly crash reporting, then either shows the privacy view
 * or goes into the update path. In that path, asset-bundle builds run the version checker and the
 * hot-fix manager, and both paths end in StartGameNow. That call replaces any MainGame object with
 * a fresh one a frame later.
 */
using System;
using System.Collections;
using XLua;
using game;
using UnityEngine;
using JALVEDORBugly;

[Hotfix]
public class Main : MonoBehaviour
{
	static Main _instance;
	static HotFixManager _hotFixManager;
	static ProjectConfig _projectConfig;
	static ProjectVersion _projectVersion;

	public static Main instance
	{
		private set { _instance = value; }
		get { return _instance; }
	}
	public static HotFixManager hotFixManager
	{
		private set { _hotFixManager = value; }
		get { return _hotFixManager; }
	}
	static public ProjectConfig ProjectConfig
    {
        private set { _projectConfig = value; }
        get { return _projectConfig; }
    }

    static public ProjectVersion ProjectVersion
    {
        private set { _projectVersion = value; }
        get { return _projectVersion; }
    }

	public SBool AgreeUserProtocol;

	SString _guid;
	public SString guid
	{
		private set { _guid = value; }
		get { return _guid; }
	}

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		guid = new SString("MainGUID", "");
		// The SString default is "", so an empty value means no GUID has been kept yet, and a new
		// one is generated.
		if (guid.data == "")
		{
			guid.data = Guid.NewGuid().ToString();
		}
		Debug.Log(guid.data);
	}
	void Start()
	{
		AgreeUserProtocol = new SBool("AgreeUserProtocol", false);
		game.Http.gameMain = this;
		if (MainArgs.IsSimpleLogin())
		{
			StartNow();
		}
		else
		{
			// Invoke looks the method up by name, so renaming StartNow would stop startup without
			// any compile error.
			Invoke("StartNow", 0.1f);
		}
	}
	void StartNow()
	{
		InitConfig();
		InitGame();
	}
	void InitConfig()
	{
		ProjectConfig = ProjectJsonConfigBase<ProjectConfig>.LoadBuildInConfig();
		if (ProjectConfig == null)
			ProjectConfig = new ProjectConfig();
		ReloadProjectVersion();
	}
	public void ReloadProjectVersion()
	{
		// Fallback order is local file, then built-in config, then defaults, so ProjectVersion is
		// never null afterwards.
		ProjectVersion = ProjectJsonConfigBase<ProjectVersion>.LoadLocalConfig(null);
		if (ProjectVersion == null)
			ProjectVersion = ProjectJsonConfigBase<ProjectVersion>.LoadBuildInConfig();
		if (ProjectVersion == null)
			ProjectVersion = new ProjectVersion();
	}
	void InitGame()
	{
		string appId = ProjectConfig.GetInfo("BuglyAppId", null);
		// Reporting starts only with a configured app id and log level 1, which MainArgs returns
		// outside the editor.
		if (!string.IsNullOrEmpty(appId) && MainArgs.BuglyLogLevel() == 1)
		{
			BuglyAgent.InitWithAppId(appId);
			BuglyAgent.EnableExceptionHandler();
			BuglyAgent.ConfigAutoReportLogLevel(LogSeverity.LogException);
		}
		// AgreeUserProtocol is created in Start, so InitGame must not run before Start; StartNow
		// keeps that order.
		if (AgreeUserProtocol.data)
		{
			RestartAndCheckUpdateGame();
		}
		else
		{
			PrivicyView.Show("");
		}
	}
	public void RestartAndCheckUpdateGame()
	{
		new SdkManager().InitModule();
		StartCoroutine(RestartAndCheckUpdateGameNow());
	}
	IEnumerator RestartAndCheckUpdateGameNow()
	{
		// Disposes the previous game and resets timeScale so a restart resumes normally, then
		// waits one frame before the update check.
		if (MainGame.instance != null)
			MainGame.instance.DisposeMainGame();
		Time.timeScale = 1f;
		yield return null;
		if (MainArgs.IsUseAssetBundle())
		{
			VersionChecker checker = this.GetComponent<VersionChecker>();
			if (checker != null)
			{
				// The check result is ignored; the hot fix starts once the check calls back.
				checker.StartCheck((res)=>{
					StartHotFix();
				});
			}
			else
			{
				StartHotFix();
			}
		}
		else
		{
			StartGameNow();
		}
	}

	void StartHotFix()
	{
		hotFixManager = gameObject.AddComponent<HotFixMangaerForce>();
		if (hotFixManager == null)
			hotFixManager = gameObject.AddComponent<HotFixManager>();
		// The callback is set before StartFix so that finishing the fix can reach StartGameNow.
		hotFixManager.OnCanStartMainGame = StartGameNow;
		hotFixManager.StartFix();
	}

	void StartGameNow()
	{
		StartCoroutine(StartGameNowDelay());
	}
	IEnumerator StartGameNowDelay()
	{
		yield return null;
		
		if (MainArgs.IsGameConsole())
			GameConsole.Show();
		RestartMainGame();
	}

	public void RestartMainGame()
	{
		if (MainGame.instance != null)
			MainGame.instance.DisposeMainGame();
		// The new MainGame's Awake overwrites MainGame.instance.
		GameObject mainGame = new GameObject("MainGame");
		mainGame.AddComponent<MainGame>();
	}

	void Update()
	{
		CheckGameConsole();
	}

	void CheckGameConsole()
	{
		// When enabled, the G key reopens the console at any time.
		if (!MainArgs.IsGameConsole())
			return;
		if (Input.GetKeyUp(KeyCode.G))
			GameConsole.Show();
	}
}
