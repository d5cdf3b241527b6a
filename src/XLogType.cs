/// <summary>
/// Log channels passed as the level argument of XDebugger (an int, like XDebugger.LogLevel0..5).
/// </summary>
public static class XLogType
{
    public const int Debugger = XDebugger.LogLevel1;
    public const int Network = XDebugger.LogLevel2;
}

public static class XLogInfo
{
    public const int Common = XDebugger.LogLevel1;
}

public static class LogLevel
{
    public const int Debug_Level20 = XDebugger.LogLevel2;
}
