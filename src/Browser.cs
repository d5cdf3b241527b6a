/*
 * Opens a URL through a static method of an Android Java class that is created on first use and
 * cached in a static field; failures are logged rather than thrown.
 */
using UnityEngine;

public static class Browser
{
    private static AndroidJavaClass JavaClass;

    /// <summary>
    /// 调用浏览器打开地址
    /// </summary>
    /// <param name="url">调用地址</param>
    public static void Open(string url, string packageName = null, string className = null)
    {
        InitIfCan();
        if (JavaClass == null)
        {
            Debug.LogError("JavaClass为空, 初始化是否失败了？");
            return;
        }
        try
        {
            // The three-argument Java overload is used only when both packageName and className
            // are given; if either is null, both are dropped.
            if (packageName != null && className != null)
            {
                JavaClass.CallStatic("Open", url, packageName, className);
            }
            else
            {
                JavaClass.CallStatic("Open", url);
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError("浏览器打开失败, 错误信息: " + ex);
        }
    }

    private static void InitIfCan()
    {
        if (JavaClass != null)
        {
            return;
        }
        try
        {
            JavaClass = new AndroidJavaClass("com.tool.Browser");
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex);
        }
    }
}
