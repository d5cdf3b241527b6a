// Stand-in for the Bugly crash-report service's Unity agent. No report leaves this machine: each
// call only logs what it was asked.
namespace JALVEDORBugly
{
    public enum LogSeverity { LogException }

    public static class BuglyAgent
    {
        public static void InitWithAppId(string appId)
        {
            UnityEngine.Debug.Log("Bugly: init " + appId);
        }

        public static void EnableExceptionHandler()
        {
            UnityEngine.Debug.Log("Bugly: exception handler on");
        }

        public static void ConfigAutoReportLogLevel(LogSeverity level)
        {
            UnityEngine.Debug.Log("Bugly: auto report from " + level);
        }
    }
}
