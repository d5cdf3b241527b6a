/*
 * Receives SDK callbacks, each carrying one string, on a MonoBehaviour and acts through
 * SdkManager.CurPlatform. Most callbacks only log through Tip. OnLogin creates or updates the
 * stored login result and broadcasts a login event. OnPay opens a view and sends a heartbeat, and
 * OnExitGame may quit the application.
 */
using com.fentavan.mvc;
using Game.Script.game.module.pay;
using UnityEngine;

public class SdkPlatformHandlerBase : MonoBehaviour
{
    public void OnInitFinish(string arg)
    {
        SdkManager.Tip("初始化结果:" + arg);
    }

    public virtual void OnLogin(string arg)
    {
        if (SdkManager.CurPlatform.loginResult == null)
        {
            var loginResult = new SdkLoginResult();
            SdkManager.CurPlatform.SetLoginResult(loginResult);
        }

        // Only "1" counts as success; any other value marks the new or existing result as failed.
        SdkManager.CurPlatform.loginResult.isLoginSuccess = (arg == "1");

        MessageManager.Broadcast("SdkEvent_OnSdkLogin");
    }

    public virtual void OnAuthResult(string arg)
    {
        SdkManager.Tip("用户信息:" + arg);
    }

    public virtual void OnSwitchLogin(string arg)
    {
        SdkManager.Tip("切换账号:" + arg);
    }

    public virtual void OnLogout(string arg)
    {
        SdkManager.Tip("登出结果:" + arg);
    }

    public virtual void OnPay(string arg)
    {
        Mvc.Open(Empty2View.Name, null);
        game.protocol.SocketRequests.HeartBeat();
        SdkManager.Tip("支付结果:" + arg);
    }

    public virtual void OnRealName(string arg)
    {
        SdkManager.Tip("实名结果:" + arg);
    }

    public void OnExitGame(string arg)
    {
        // Quits on "1" or "0"; any other value leaves the game running.
        if (arg == "1" || arg == "0")
        {
            Application.Quit();
        }
    }

    public void OnMessage(string message)
    {
        SdkManager.Tip("提示:" + message);
    }
}
