/*
 * Shows the server confirmation screen on the top layer before the game is entered. Init builds
 * the UI, wires the buttons and subscribes to the Select_Server notification, so whenever that
 * notification fires the display is redrawn from the session's loginServerData. OnOpen also runs
 * InitServerView, and while no notice is cached it posts a notice request whose reply, if
 * complete, is stored in DB.MainDB for later opens and for the notice button. Entering the game is
 * refused for status 0; otherwise the shown server is written to the session, the loading view and
 * background music start, and this view closes.
 */
namespace game.module.register
{
    using com.fentavan.mvc;
    using FairyGUI;
    using game.fairy;
    using game.ui.Register;
    using LitJson;
    using Script.game.httpProtocol;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class ServerAffirmView : FairyBaseView<UI_ServerAffirmView, object, object>
    {
        public static readonly string Name = typeof(ServerAffirmView).FullName;
        /// <summary>
        /// Server currently displayed, copied from the session by InitServerView and checked by
        /// LoadGame for its status.
        /// </summary>
        private ServerHttpData serverHttpData;
        private Session _session;

        public ServerAffirmView()
        {
            base.resPath = "ui/Register";
            base.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            RegisterBinder.BindAll();
            this.InitContainer(UI_ServerAffirmView.CreateInstance());
            Debug.Log("init ------ container:" + base.container);
            this.BtnOnClick();
            // Each Select_Server notification re-renders the server name and icon from whatever
            // loginServerData the session holds at that moment.
            base.OnMvc(NC.Select_Server, new ListenerMvcEvent(this.Select_Server));
            this._session = Session.GetInstance();
            base.container.m_versionsTxt.text = Main.ProjectConfig.AppVersionName;
        }

        private void OpenUserTips1(EventContext context)
        {
        }

        private void Select_Server(object data)
        {
            this.InitServerView();
        }

        private void InitServerView()
        {
            // A default is picked only when no server is chosen yet and areas are loaded: the
            // first server of the first area, in dictionary enumeration order, whose list is
            // non-empty. For example, areas {1: [], 2: [s5, s6]} yield s5.
            if ((this._session.loginServerData == null) && (this._session.areaDic.Count > 0))
            {
                foreach (KeyValuePair<int, AreaData> pair in this._session.areaDic)
                {
                    if ((pair.Value.servers != null) && (pair.Value.servers.Count > 0))
                    {
                        Session.GetInstance().loginServerData = pair.Value.servers[0];
                        break;
                    }
                }
            }
            this.serverHttpData = this._session.loginServerData;
            base.container.m_serverText.text = this.serverHttpData.name;
            this.ChangeServerState(this.serverHttpData.status);
            GameLog.EltaviaInfo1("用户协议是否同意：" + PlayerPrefs.GetInt("AgreeSeverPro2"));
        }

        private void ChangeServerState(int status)
        {
            // Statuses other than 0, 1 and 2 match no branch, so the previous icon stays. Status 0
            // is also the value LoadGame refuses.
            if (status == 0)
            {
                base.container.m_serverState.url = "ui://Register/icon_weihu";
            }
            else if (status == 1)
            {
                base.container.m_serverState.url = "ui://Register/icon_huobao";
            }
            else if (status == 2)
            {
                base.container.m_serverState.url = "ui://Register/icon_liuchang";
            }
        }

        public override void OnOpen(object param)
        {
            this.InitServerView();
            // The request is sent on every open until a notice with both text and title has been
            // cached.
            if (DB.MainDB.noticeData == null)
            {
                Dictionary<string, string> headDic = new Dictionary<string, string>();
                headDic.Add("Content-Type", "application/json; charset=utf-8");
                Dictionary<string, object> sendDic = new Dictionary<string, object>();
                sendDic.Add("gameId", GameConfig.gameId);
                sendDic.Add("channelId", GameConfig.ChannelId);
                Http.Post(GameConfig.Channel.Notice_Server, new Action<string>(this.GetNotice), headDic, sendDic);
            }
        }

        private void GetNotice(string obj)
        {
            GameLog.EltaviaInfo1(obj);
            ActivityNoticeResponse response = JsonMapper.ToObject<ActivityNoticeResponse>(obj);
            // A null parse result or any code other than 200 ends in a popup. Only a 200 reply
            // whose data has both text and title is cached.
            if (response == null)
            {
                Mvc.Open(MessagePopupView.Name, "请求回http失败");
            }
            else if (response.code != 200)
            {
                Mvc.Open(MessagePopupView.Name, response.msg);
            }
            else
            {
                if (response.data != null)
                {
                    if ((response.data.text != null) && (response.data.title != null))
                    {
                        DB.MainDB.noticeData = response.data;
                        // PlayerPrefs.GetInt returns 0 for a missing key, so the notice opens
                        // automatically only after the agreement flag has been stored as 1.
                        if (PlayerPrefs.GetInt("AgreeSeverPro2") == 1)
                        {
                            Mvc.Open(NoticeView.Name, DB.MainDB.noticeData);
                        }
                    }
                }
            }
        }

        private void BtnOnClick()
        {
            Debug.Log("container:" + base.container);
            Debug.Log("container.m_changeSeverBtn:" + base.container.m_changeSeverBtn);
            base.container.m_changeSeverBtn.onClick.Add(new EventCallback0(this.OpenServerSelect));
            base.OnClick(base.container.m_changeUserBtn.onClick, new EventCallback1(this.ChangeUser));
            base.OnClick(base.container.m_intoGameBtn.onClick, new EventCallback1(this.LoadGame));
            base.OnClick(base.container.m_noticeBtn.onClick, new EventCallback1(this.OpenNotice));
            base.OnClick(base.container.m_protocolBtn.onClick, new EventCallback1(this.OpenProtocol));            
        }

        private void OpenNotice(EventContext context)
        {
            // noticeData stays null until GetNotice caches a complete notice, so this popup also
            // covers a request that failed or has not finished yet.
            if (DB.MainDB.noticeData == null)
            {
                Mvc.Open(MessagePopupView.Name, "目前暂无公告");
            }
            else
            {
                Mvc.Open(NoticeView.Name, DB.MainDB.noticeData);
            }
        }

        private void OpenProtocol(EventContext context)
        {
            PrivicyView.Show("1");
        }

        private void ChangeUser(EventContext context)
        {
            Session.GetInstance().gameMain.ShowLogin(true, false);
        }

        private void LoadGame(EventContext context)
        {
            // Status 0 blocks entry with a popup, and any other status proceeds.
            if (this.serverHttpData.status == 0)
            {
                Mvc.Open(MessagePopupView.Name, "服务器正在维护中");
            }
            else
            {
                // The exit call's reply goes to GetResponse, and the steps below run without
                // waiting for it.
                Http.LoggedExit(GameConfig.Channel.Login_Server + "server/serverLoggedExit", this._session.loginHttpData.token, this.serverHttpData.id, new Action<string>(this.GetResponse));
                // The confirmed server is written back to the session before LoadingView opens, so
                // the session holds the server that was entered.
                this._session.loginServerData = this.serverHttpData;
                Mvc.Open(LoadingView.Name, null);
                XSoundManager.instance.bgmPlayer.Play("audio/main_bg_music.mp3", 1f, 0ul);
                this.Close();
            }
        }

        private void GetResponse(string obj)
        {
        }
        
        private void AgreePrivacyPro(EventContext context)
        {
            if (context.sender.asButton.selected)
            {
                PlayerPrefs.SetInt("AgreePrivacyPro1", 0);
            }
            else
            {
                PlayerPrefs.SetInt("AgreePrivacyPro1", 1);
            }
        }

        private void AgreeSeverPro(EventContext context)
        {
            // Stores 1 while the button is selected and 0 otherwise. GetNotice reads this key to
            // decide whether to open the notice automatically.
            if (context.sender.asButton.selected)
            {
                PlayerPrefs.SetInt("AgreeSeverPro2", 1);
            }
            else
            {
                PlayerPrefs.SetInt("AgreeSeverPro2", 0);
            }
        }

        private void OpenServerSelect()
        {
            Mvc.Open(ServerSelectView.Name, null);
        }
    }
}
