/*
 * Links platform callbacks to the login server. InitComplete sends control back to the platform's
 * Login. When the SDK login finishes, LoginComplete posts the id and token, and GetResponse checks
 * the reply. A successful reply is saved in the session, the server selection view is opened, and
 * the notice is requested; GetNotice shows the notice when it has both a title and text.
 * PayComplete only shows a message, and the share and video-ad callbacks do nothing.
 */
namespace game.platform {
    using UnityEngine;
    using System;
    using System.Collections.Generic;
    using com.fentavan.platform;
    using LitJson;
    using Newtonsoft.Json;
    using com.fentavan.mvc;
    using Script.game.httpProtocol;
    using game.module.register;

    public class PlatformBridge : BasePlatformBridge, IPlatformBridge {
        private GameMain gameMain;

        [XLua.Hotfix]
        public PlatformBridge(GameMain gameMain) {
            this.gameMain = gameMain;
        }

        [XLua.Hotfix]
        public void InitComplete() {
            this.platform.Login();
        }

        [XLua.Hotfix]
        public void LoginComplete(string id, string token) {
            UnityEngine.Debug.LogError("请求: "+ GameConfig.Channel.Login_Server + "login/login");
            // The JSON body sends login type 2 together with the SDK user id as uniqueId and its
            // token.
            Http.Post(GameConfig.Channel.Login_Server + "login/login", GetResponse, new System.Collections.Generic.Dictionary<string, string> { { "Content-Type", "application/json; charset=utf-8" } },
  new System.Collections.Generic.Dictionary<string, object> { { "type",2 }, {"uniqueId",id }, {"token",token } });
        }

        [XLua.Hotfix]
        private void GetResponse(string json) {
            HttpResponse <LoginHttpData> hr = LitJson.JsonMapper.ToObject<HttpResponse<LoginHttpData>>(json);
   
            // A null parse result means the reply could not be read, so login stops here.
            if (hr == null)
            {
                Mvc.Open(MessagePopupView.Name, "sdk请求http失败");
                return;
            }
            // The login server uses code 0 for success; any other code shows its error and returns
            // to the login screen.
            if (hr.code != 0)
            {
                Mvc.Open(MessagePopupView.Name, hr.error);
                UnityEngine.Debug.LogError("error: " + hr.error);
                Session.GetInstance().gameMain.ShowLogin(true,false);
                return;
            }
            LoginHttpData httpData = hr.data;
            // Session data must be stored before ServerAffirmView opens, since that view follows
            // on from this login.
            Session.GetInstance().loginHttpData = httpData;
            Session.GetInstance().loginServerData = hr.data.server;
            Mvc.Open(MessagePopupView.Name, "登录成功");
            Mvc.Open(ServerAffirmView.Name);

            Dictionary<string, string> dicX = new Dictionary<string, string> ();
            dicX.Add("Content-Type", "application/json; charset=utf-8");
            Dictionary<string, object> dicY = new Dictionary<string, object>();
            dicY.Add("gameId", GameConfig.gameId);
            // The notice is requested only after a successful login and is posted with the game
            // id.
            Http.Post(GameConfig.Channel.Notice_Server, GetNotice, dicX, dicY);
        }

        //获取公告
        [XLua.Hotfix]
        private void GetNotice(string obj)
        {
            GameLog.CaoInfo1(obj);
            ActivityNoticeResponse json = LitJson.JsonMapper.ToObject<ActivityNoticeResponse>(obj);
            if (json == null)
            {
                Mvc.Open(MessagePopupView.Name, "请求回http失败");
                return;
            }

            // The notice server uses code 200 for success, unlike the login server's 0.
            if (json.code != 200)
            {
                Mvc.Open(MessagePopupView.Name, json.msg);
                return;
            }

            if (json.data != null)
            {
                // A notice missing its title or text is neither stored nor shown.
                if (json.data.text == null || json.data.title == null)
                    return;
                DB.MainDB.noticeData = json.data;
                Mvc.Open(NoticeView.Name, json.data);
            }

        }

        [XLua.Hotfix]
        public void PayComplete(string context) {
            Mvc.Open(MessagePopupView.Name, "支付成功:" + context);
        }

        [XLua.Hotfix]
        public void ShareComplete() {
        }

        [XLua.Hotfix]
        public void VideoAdComplete(int result,int adType) {
        }

    }
}
