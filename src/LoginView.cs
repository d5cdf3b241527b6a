/*
 * Manages the SDK sign-in screen. Init subscribes to two SDK message events and starts an SDK
 * login right away. A successful auth result sends the login result to the server, and the reply
 * either closes the window or restores the login button. Failed SDK results start another SDK
 * login. A fake platform skips all of this, opens LogInView instead and makes Refresh do nothing.
 * OnDestroy unsubscribes from the same events that Init registered.
 */
using com.fentavan.mvc;
using game.module.register;
using UnityEngine;
using UnityEngine.UI;

// ReSharper disable once CheckNamespace
public class LoginView : UIViewBase
{
    private Image bg;
    private Button loginButton;
    /// <summary>
    /// True from the moment the login result is sent to the server until the server callback
    /// arrives. Refresh uses it to choose between the logo and the button.
    /// </summary>
    private bool isLogining;
    protected GameObject sdkLoginingLogo;
    protected GameObject loginingLogo;
    protected GameObject accountInfoGO;

    private void Awake()
    {
        bg = transform.FindImage("Root/Bg");
        // Loaded from Resources in Awake, so the background is set before Init runs.
        bg.sprite = Resources.Load<Sprite>("StartView/Res/bg");
    }

    public override void Init(object arg)
    {
        base.Init(arg);
        Transform root = transform.Find("Root");
        Transform logoTran = root.Find("Logos");
        sdkLoginingLogo = logoTran.Find("SdkLogining").gameObject;
        loginingLogo = logoTran.Find("Logining").gameObject;
        loginButton = root.FindButton("Login");
        loginButton.onClick.AddListener(OnClickLogin);
        AddListeners();
        SdkLogin();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void RemoveListeners()
    {
        MessageManager.RemoveListener("SdkEvent_OnSdkAuthResult", OnSdkAuthResult);
        MessageManager.RemoveListener("SdkEvent_OnSdkLogin", OnSdkLogin);
    }

    private void AddListeners()
    {
        MessageManager.AddListener("SdkEvent_OnSdkAuthResult", OnSdkAuthResult);
        MessageManager.AddListener("SdkEvent_OnSdkLogin", OnSdkLogin);
    }

    public void SdkLogin()
    {
        if (SdkManager.CurPlatform is SdkPlatformFake)
        {
            Mvc.Open(LogInView.Name, null);
            CloseWindow();
            return;
        }

        // A login already running on the SDK side is not restarted. The player only gets a toast.
        if (SdkManager.CurPlatform.IsLogining())
        {
            UIFrameWindows.SimpleToastWindow.Show("sdk正在登录中");
            return;
        }

        SdkParam param = new SdkParam();
        Debug.LogError("LoginView Call Login");
        SdkManager.CurPlatform.Login(param);
    }

    /// <summary>
    /// Raised by the SDK message. A successful result goes on to the server. Any other outcome,
    /// including a missing result, starts a new SDK login.
    /// </summary>
    private void OnSdkAuthResult()
    {
        if (IsSdkAuthResultSuccess())
        {
            OnSdkLoginSuccess();
        }
        else
        {
            Debug.LogError("Sdk AuthResult Fail");
            SdkLogin();
        }
    }

    /// <summary>
    /// Only acts on failure, by retrying. A successful SDK login is left for the auth-result event
    /// to send to the server.
    /// </summary>
    private void OnSdkLogin()
    {
        if (!IsSdkAuthResultSuccess())
        {
            Debug.LogError("Sdk Login Fail");
            SdkLogin();
        }
    }

    public bool IsSdkAuthResultSuccess()
    {
        if (SdkManager.CurPlatform.loginResult == null)
            return false;
        return SdkManager.CurPlatform.loginResult.isLoginSuccess;
    }

    private void OnClickLogin()
    {
        // A click first makes sure the SDK side has logged in, retrying the SDK login otherwise.
        // Only then does it send the result to the server, and it finally refreshes the logo and
        // button state.
        if (SdkManager.CurPlatform.loginResult == null)
        {
            UIFrameWindows.SimpleToastWindow.Show("sdk登录信息为空");
            SdkLogin();
            return;
        }

        if (!SdkManager.CurPlatform.loginResult.isLoginSuccess)
        {
            UIFrameWindows.SimpleToastWindow.Show("sdk未登录");
            SdkLogin();
            return;
        }

        if (isLogining)
        {
            UIFrameWindows.SimpleToastWindow.Show("正在登录中...");
        }

        if (IsSdkAuthResultSuccess())
        {
            OnSdkLoginSuccess();
        }

        Refresh(null);
    }

    private void OnSdkLoginSuccess()
    {
        isLogining = true;
        SdkManager.CurPlatform.loginResult.SendToServer(OnLoginResult);
        // The button is hidden at once so that it cannot be pressed again while the server reply
        // is pending.
        loginButton.gameObject.SetActive(false);
    }

    private void OnLoginResult(bool obj)
    {
        isLogining = false;
        // On a failed server reply, isLogining is already false at this point, so Refresh shows
        // the login button again.
        if (obj)
        {
            CloseWindow();
        }
        else
        {
            Refresh(null);
        }
    }

    public override void Refresh(object arg)
    {
        // On the fake platform the window has already handed over to LogInView, so nothing here is
        // updated.
        if (SdkManager.CurPlatform is SdkPlatformFake)
        {
            return;
        }

        base.Refresh(arg);
        loginingLogo.gameObject.SetActive(isLogining);
        loginButton.gameObject.SetActive(!isLogining);
    }
}
