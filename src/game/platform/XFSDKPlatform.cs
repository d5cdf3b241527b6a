/*
 * Adapts the native SDK to the platform interface. The constructor initialises the SDK. Login
 * opens SDKView and asks the SDK to log in, and the SDK answers through ReceiveSDKMessage, keyed
 * by a message name. A "login" message picks a user id and passes it to the bridge, and
 * "payComplete" is forwarded to the bridge. "switch" either returns to the login screen or logs
 * out and back in. Pay serialises the payment bean to JSON for the SDK.
 */
namespace game.platform {
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using com.fentavan.platform;
    using com.fentavan.mvc;
    using game.sdk;
    using LitJson;
    using game.module.register;

    public class XFSDKPlatform : BasePlatform {
        private Dictionary<string, Type> resultTypeDic;
        private GameMain gameMain;

        [XLua.Hotfix]
        public XFSDKPlatform(GameMain gameMain) {
            SDK.InitSdk();
            this.resultTypeDic = new Dictionary<string, Type>();
            this.gameMain = gameMain;
        }

        [XLua.Hotfix]
        public void ReceiveSDKMessage(string name, string context) {
            Debug.LogError(name);
            // Names not listed here, along with "sdkExit" and "noExiterProvide", are ignored.
            switch (name) {
                case "login":
                    OnlineUser onlineUser;
         
                    try
                    {
                        // The user id falls back from account to userId to openId. When account is
                        // set, it fills both account and userId.
                        onlineUser = JsonMapper.ToObject<OnlineUser>(context);
                        if (!string.IsNullOrEmpty(onlineUser.account))
                        {
                            UnityEngine.Debug.Log("新版本sdk");
                            platformModel.account = onlineUser.account;
                            platformModel.userId = onlineUser.account;
                        }
                        else if (!string.IsNullOrEmpty(onlineUser.userId))
                        {
                            UnityEngine.Debug.Log("老版本sdk");
                            platformModel.userId = onlineUser.userId;
                        }
                        else
                        {
                            UnityEngine.Debug.Log("超老版本sdk");
                            platformModel.userId = onlineUser.openId;
                        }

                        // The token and chosen id go to the bridge, which posts them to the login
                        // server.
                        platformModel.token = onlineUser.token;
                        platformBridge.LoginComplete(platformModel.userId, platformModel.token);
                    }
                    catch (System.Exception e)
                    {
                        // The error is shown and then rethrown, so the caller still sees the
                        // failure.
                        Mvc.Open(MessagePopupView.Name, string.Format("转换SDK登录数据报错：{0}", e));
                        throw;
                    }

                    break;
                case "payComplete":
                    platformBridge.PayComplete(context);
                    break;
                case "sdkExit":
                    break;
                case "noExiterProvide":

                    break;
                case "switch":
                    // When already logged in, only the login screen is shown. Otherwise the SDK
                    // session is logged out before a fresh login starts.
                    if (Session.GetInstance().gameMain.isLogin == true)
                    {
                        Session.GetInstance().gameMain.ShowLogin(true,false);
                        return;
                    }
                    else
                    {
                        this.Logout();
                        Login();
                    }
                        
                    break;
            }

        }

        [XLua.Hotfix]
        public override void OnInit() {
            this.platformBridge.InitComplete();
        }

        [XLua.Hotfix]
        public override void Login()
        {
            Mvc.Open(SDKView.Name);
            SDK.ins.Login();
            UnityEngine.Debug.LogError("登入");
        }

        [XLua.Hotfix]
        private void onUserHint_Refresh(object data) {
            Mvc.Open(SDKView.Name);
            SDK.ins.Login();
            UnityEngine.Debug.LogError("登入");
        }

        [XLua.Hotfix]
        public override void Logout() {
            SDK.ins.Logout();
            UnityEngine.Debug.LogError("登出");
        }

        [XLua.Hotfix]
        public override void Pay(PaymentBean bean) {
            // If serialisation throws, the error is shown and rethrown, so SDK.ins.Pay is not
            // called.
            string json = "";
            try
            {
                json = JsonMapper.ToJson(bean);
            }
            catch (System.Exception e)
            {
                Mvc.Open(MessagePopupView.Name, string.Format("转换错误：{0}", e));
                throw;
            }
            
            SDK.ins.Pay(json);
        }
    }
}
