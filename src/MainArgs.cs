using UnityEngine;
using XLua;
using DG.Tweening;

[Hotfix]
public class MainArgs : MonoBehaviour
{
	static MainArgs _instance;
	static MainArgs instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = Main.instance.gameObject.AddComponent<MainArgs>();
			}
			return _instance;
		}
	}
	
	[SerializeField] bool simpleLogin;
	[SerializeField] bool useAssetBundle;
	[SerializeField] bool gameConsole;
	[SerializeField] int  buglyLog;
	[SerializeField] int mainGuide;
	[SerializeField] bool luaHofFix;

	void Awake()
	{
		_instance = this;
	}

	public static int MainGuideLine()
	{
		return Get(instance.mainGuide, 0);
	}
	public static bool IsSimpleLogin()
	{
		return Get(instance.simpleLogin, false);
	}
	public static bool IsUseAssetBundle()
	{
		return Get(instance.useAssetBundle, true);
	}
	public static bool IsGameConsole()
	{
		return Get(instance.gameConsole, false);
	}
	public static int BuglyLogLevel()
	{
		return Get(instance.buglyLog, 1);
	}
	public static bool LuaHotFix()
	{
		return Get(instance.luaHofFix, true);
	}
	static T Get<T>(T editor, T runTime)
	{
#if UNITY_EDITOR
		return editor;
#else
		return runTime;
#endif
	}
}
