/*
 * Runs the game as a registry of IGameModule objects keyed by ModuleName. Start creates the core
 * modules and then the gameplay modules. Update checks every frame until every module reports
 * IsInit. At that point it calls OnAllModuleInitFinish on each module once and starts
 * MainGameStarter. After that it ticks only the initialized modules. An account change logs every
 * module out and recreates the gameplay modules in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using XLua;
using game;
using UnityEngine;

[Hotfix]
public class MainGame : MonoBehaviour
{
	static MainGame _instance;
	public static MainGame instance
	{
		private set { _instance = value; }
		get { return _instance; }
	}

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// A non-null gameStarter marks that the start-up sequence has already run, so it never runs
	/// twice.
	/// </summary>
	MainGameStarter gameStarter;
	void Start()
	{
		InitModules();
	}

	public int tickTimeKey;

	void Update()
	{
		CheckAllModuleInitFinish();
		foreach(IGameModule module in modules.Values)
		{
			if (module.IsInit)
				module.Update();
		}
		// Escape goes to the current SDK platform's exit flow and does not quit directly.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			SdkParam param = new SdkParam();
			param.Init();
			SdkManager.CurPlatform.ExitGame(param);
		}
	}

	void FixedUpdate()
	{
		// FixedUpdate ticks every module, including those still initializing, unlike Update.
		foreach(IGameModule module in modules.Values)
		module.FixedUpdate();
	}

	Dictionary<string, IGameModule> modules = new Dictionary<string, IGameModule>();

	void InitModules()
	{
		InitModule<ResourcesManager>();
		InitModule<LuaManager>();
		InitModule<MessageManager>();
		InitModule<ConfigManager>();
		InitModule<SpriteManager>();
		InitModule<UIManager>();
		InitModule<XSoundManager>();
		
		InitGamePlayModule();
	}

	void InitGamePlayModule()
	{
		InitModule<AnalysisManager>();
		InitModule<PayManager>();
		InitModule<RedPointManager>();
		InitModule<FormationManager>();
		InitModule<DialogManager>();
		InitModule<GuideManager>();
	}

	public virtual void OnChangeAccount()
	{
		foreach(var kvp in modules)
		{
			kvp.Value.OnLogout();
		}
		// The new gameplay modules replace the old entries by name, while core modules stay.
		// Because gameStarter is already set, the start-up sequence does not fire again.
		InitGamePlayModule();
	}

	void InitModule<T>(params object[] args) where T : class, IGameModule, new()
	{
		T module = new T();
		// The module is registered before InitModule runs; a duplicate ModuleName overwrites the
		// earlier entry.
		modules[module.ModuleName] = module;
		module.InitModule(args);
	}

	void CheckAllModuleInitFinish()
	{
		if (gameStarter != null)
			return;
		// Start fills the registry before the first Update, so this loop never sees it empty. One
		// uninitialized module delays game start by a frame.
		foreach(var module in modules.Values)
		{
			if (!module.IsInit)
				return;
		}
		AllModuleInitFinish();
		gameStarter = new MainGameStarter();
		gameStarter.GameStart();
	}

	void AllModuleInitFinish()
	{
		foreach(IGameModule module in modules.Values)
		{
			module.OnAllModuleInitFinish();
		}
	}

	public void DisposeModules()
	{
		foreach(var kvp in modules)
		{
			kvp.Value.DisposeModule();
		}
		// gameStarter is not reset here, so re-adding modules later will not restart the game.
		modules.Clear();
	}

	public T GetModule<T>() where T : class, IGameModule
	{
		foreach (IGameModule module in modules.Values)
		{
			// The first match in dictionary order is returned, and subclasses of T also match.
			if (module is T)
				return module as T;
		}
		return null;
	}

	public IGameModule GetModule(string moduleName)
	{
		if (modules.ContainsKey(moduleName))
		{
			return modules[moduleName];
		}
		return null;
	}

	public IGameModule GetModule(Type type)
	{
		foreach(var mod in modules.Values)
		{
			// Matching by FullName finds only the exact type, unlike the generic overload.
			if (mod.GetType().FullName == type.FullName)
				return mod;
		}
		return null;
	}

	public IEnumerable<IGameModule> GetAllModules()
	{
		return modules.Values;
	}

	public virtual void DisposeMainGame()
	{
	}

	public virtual void OnLoginSuccess()
	{
		foreach(IGameModule module in modules.Values)
		{
			module.OnLoginSuccess();
		}
	}
}
