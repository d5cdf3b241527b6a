/*
 * Static wrappers over Unity's Debug logging. The logLevel argument is accepted but not used for
 * filtering, so every call logs.
 */
using UnityEngine;


public static class XDebugger
{

    /// <summary>
    /// The level constants step by 10, from 0 to 50.
    /// </summary>
    public const int LogLevel0 = 0;
    public const int LogLevel1 = 10;
    public const int LogLevel2 = 20;
    public const int LogLevel3 = 30;
    public const int LogLevel4 = 40;
    public const int LogLevel5 = 50;


    public static void Log(int logLevel, object message)
	{
		Debug.Log(message);
	} 

	public static void Log(object message)
	{
		Debug.Log(message);
	}


	public static void LogWarning(int logLevel, object message)
	{
		Debug.LogWarning(message);
	}



	public static void LogError(int logLevel, object message)
	{
		Debug.LogError(message);
	}


	public static void LogFormat(int logLevel, string format, params object[] args)
	{
		Debug.LogFormat(format,args);
	}


	public static void LogErrorFormat(int logLevel, string format, params object[] args)
	{
		Debug.LogErrorFormat(format,args);
	}



	/// <summary>
	/// Wraps the message in rich-text tags; FightLog("hit") logs "hit" bold, size 14 and green
	/// (#00FF00) in the console.
	/// </summary>
	public static void FightLog(object message)
	{
		Debug.Log(string.Format("<size=14><b><color=#00FF00>{0}</color></b></size>",message));
	}
}
