/*
 * Adjusts the callbacks for this platform. Login only records success and does not broadcast. The
 * authentication callback parses the account text into a new login result. It then starts a
 * real-name check with freshly initialized parameters, and that check's callback broadcasts the
 * auth event.
 */
using System.Collections.Generic;
using UnityEngine;

public class SdkPlatformPaoJiaoHandler : SdkPlatformHandlerBase
{
    public override void OnLogin(string arg)
    {
        if (SdkManager.CurPlatform.loginResult == null)
        {
            var loginResult = new SdkLoginResult();
            SdkManager.CurPlatform.SetLoginResult(loginResult);
        }

        SdkManager.CurPlatform.loginResult.isLoginSuccess = (arg == "1");
    }

    public override void OnAuthResult(string arg)
    {
        var loginResult = new SdkLoginResult();
        // Text of ten characters or fewer counts as a failed login and is not parsed.
        if (arg.Length > 10)
        {
            loginResult.isLoginSuccess = true;
            // Takes the text after the first '[', drops ']' and spaces, then splits it on commas
            // into key=value pairs. For example, "x[uid=7, token=ab]" gives uid "7" and token
            // "ab". A missing key or a pair without '=' throws.
            string[] info = arg.Split('[')[1].Replace("]", "").Replace(" ", "").Trim().Split(',');
            var infoDic = new Dictionary<string, string>();
            for (int i = 0; i < info.Length; i++)
            {
                string[] x = info[i].Split('=');
                infoDic[x[0]] = x[1];
            }

            loginResult.accessToken = infoDic["token"];
            loginResult.userId = infoDic["uid"];
            loginResult.type = 3;
        }
        else
        {
            loginResult.isLoginSuccess = false;
        }

        // Replaces any earlier result, so IsLogining turns false even when parsing found failure.
        SdkManager.CurPlatform.SetLoginResult(loginResult);

        var param = new SdkParam();
        param.Init();
        SdkManager.CurPlatform.CheckRealName(param);
    }

    public override void OnRealName(string arg)
    {
        base.OnRealName(arg);
        Debug.Log("RealName result=" + arg);
        MessageManager.Broadcast("SdkEvent_OnSdkAuthResult");
    }
}
