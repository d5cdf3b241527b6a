/*
 * Bridges a native Android SDK class and the game. Outgoing calls for login, logout, pay and role
 * reports go to static Java methods. The SDK's callbacks into this component become named messages
 * forwarded to GameMainAPI.ReceiveSDKMessage. InitSdk must run before the outgoing calls, since
 * they use the static class it creates.
 */
using System;
using UnityEngine;

public class SDK : MonoBehaviour
{
    private static AndroidJavaClass sdk;
    public GameMainAPI gameMain;
    public static SDK ins;

    private void Start()
    {
        // ins is set in Start, so it stays null until this component has started.
        ins = this;
    }

    public static void InitSdk()
    {
        // Repeated calls keep the first class instance; if creation throws, the error is logged,
        // sdk stays null and a later call retries.
        if (sdk != null)
        {
            return;
        }
        try
        {
            sdk = new AndroidJavaClass("com.xfsdk.XFForUnity");
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
        }
    }

    /// <summary>
    /// 当登录成功之后，SDK会调用此方法
    /// </summary>
    /// <param name="content"></param>
    public void OnLoginSuccess(string content)
    {
        // Each callback passes a fixed message name, here "login", with the SDK's content string;
        // Exit sends null content.
        gameMain.ReceiveSDKMessage("login", content);
    }

    public void Exit()
    {
        gameMain.ReceiveSDKMessage("Exit", null);
    }

    public void OnLoginFailed(string content)
    {
        gameMain.ReceiveSDKMessage("loginFailed", content);
    }

    public void OnLogout(string content)
    {
        gameMain.ReceiveSDKMessage("logout", content);
    }

    public void OnSwitch(string content)
    {
        gameMain.ReceiveSDKMessage("switch", content);
    }

    public void OnPaySuccess(string content)
    {
        gameMain.ReceiveSDKMessage("paySuccess", content);
    }

    public void OnPayFailed(string content)
    {
        gameMain.ReceiveSDKMessage("payFailed", content);
    }

    public void Pay(string context)
    {
        // If InitSdk never succeeded, sdk is null, and the resulting NullReferenceException is
        // caught and logged like any Java call failure.
        try
        {
            sdk.CallStatic("Pay", context);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
        }
    }

    public void ReportCreateRole(string userInfo)
    {
        try
        {
            sdk.CallStatic("ReportCreateRole", userInfo);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
        }
    }

    public void ReportEnterGame(string userInfo)
    {
        try
        {
            sdk.CallStatic("ReportEnterGame", userInfo);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
        }
    }

    public void ReportLevelUp(string userInfo)
    {
        try
        {
            sdk.CallStatic("ReportLevelUp", userInfo);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
        }
    }

    public void Login()
    {
        try
        {
            sdk.CallStatic("Login");
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
        }
    }

    public void Logout()
    {
        try
        {
            sdk.CallStatic("Logout");
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
        }
    }
}
