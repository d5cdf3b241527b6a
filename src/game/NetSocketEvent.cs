/*
 * Manages the game's WebSocket connection: when a connection opens it sends the login request, and
 * when the connection closes or fails it runs a timed automatic reconnect loop. onCloseEvent and
 * onErrorEvent lead into breakHandle, which uses AutoReconnect to schedule Reconnect. Reconnect
 * opens a new connection, and onOpenEvent then clears the break state and logs in again. After
 * five failed attempts, or when the connect timeout finds the socket still closed, ShowAlert asks
 * the user to reconnect, or from the fourth alert on to log in again. A server kick sets
 * isBanReconnection, which blocks automatic reconnects until Reset, OnButtonClick or a successful
 * open clears it.
 */
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using Script.core.u3d.tick;
using Script.game.httpProtocol;
using Script.game.module.register;
using UnityEngine;
using UnityEngine.UI;
using UnityWebSocket;
using game.constant;
using game.module.common;
using game.model;
using game.proto;
using game.protocol;
using com.fentavan.platform;
using game.common;

namespace game
{
    public class NetSocketEvent : INetSocketEvent
    {
        private NetWebSocket netWebSocket;
        private BreakLineModel breakLineModel;
        /// <summary>
        /// 断线时间
        /// </summary>
        private float breakTime;
        /// <summary>
        /// 断线时最迟需要重连的时间
        /// </summary>
        private float maxBreakTime = 180f;
        /// <summary>
        /// 是否断线中。
        /// </summary>
        private bool isBreakStatus;
        /// <summary>
        /// 是否自动重连中
        /// </summary>
        private bool isAutoReconnect;
        /// <summary>
        /// 是否是第一次断线
        /// </summary>
        private bool isFirst;
        /// <summary>
        /// 自动重连次数
        /// </summary>
        private int reconnectionCount;
        /// <summary>
        /// 断线情况下，最大自动重连次数
        /// </summary>
        private int maxReconnectionCount = 5;
        /// <summary>
        /// Passed to the delayed Reconnect calls in AutoReconnect and cleared in Reset and
        /// RestLogin.
        /// </summary>
        private int timeKey;
        private int tickTimeKey;
        private Session _session;
        /// <summary>
        /// True while no connection is live. onOpenEvent sets it false, so only the first break
        /// after a successful open stops the game tick.
        /// </summary>
        private bool isNoSevers;
        /// <summary>
        /// 无网络，断线重连超过3次，直接展示重新登录界面
        /// </summary>
        private int bigReconnectionCount = 0;
        /// <summary>
        /// 预防服务器没响应的计时处理
        /// </summary>
        private int timeOutKey;
        /// <summary>
        /// 无网络，断线弹窗出现次数
        /// </summary>
        private int showAlertCount = 0;
        /// <summary>
        /// 被禁止断线重连
        /// </summary>
        public bool isBanReconnection;


        /// <summary>
        /// Set by whichever of the close or error callbacks arrives first, so the other one for the
        /// same drop is ignored. Reconnect, onOpenEvent and RestLogin clear it.
        /// </summary>
        private bool isClose;
        /// <summary>
        /// 无登录情况下收到非登录协议情况次数
        /// </summary>
        private int NoLoginCount = 0;


        
        public void SetNetSocket(NetWebSocket netWebSocket)
        {
            this.netWebSocket = netWebSocket;
            _session = Session.GetInstance();
            isNoSevers = true;
            init();
        }

        /// <summary>
        /// 添加默认的处理协议。
        /// </summary>
        public void init()
        {
            Debug.Log("=======init======");
            netWebSocket.AddCmdListener(CmdConst.S_LoseConnectionTip, S_LoseConnectionTip);
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset() {
            UnityTick.timer.ClearTimer(timeKey);
            UnityTick.timer.ClearTimer(timeOutKey);
            bigReconnectionCount = 0;
            isBanReconnection = false;
            isAutoReconnect = false;
            isNoSevers = true;
            isBreakStatus = false;
            isFirst = false;
            reconnectionCount = 0;
            NoLoginCount = 0;
            // isClose is not reset here, so a drop that was already seen stays ignored until
            // Reconnect, onOpenEvent or RestLogin clears it.
            netWebSocket.AddCmdListener(CmdConst.S_LoseConnectionTip, S_LoseConnectionTip);
        }

        /// <summary>
        /// 主动被踢断开
        /// </summary>
        /// <param name="data"></param>
        private void S_LoseConnectionTip(object data) {
            Debug.Log("收到服务器主动断开的通知:"+data);
            LoseConnectionTipResponse T_data = (LoseConnectionTipResponse)data;
            // With this flag set, breakHandle and Reconnect return early, so the close that
            // follows a kick starts no automatic reconnect.
            isBanReconnection = true;
            AlertView.GetInstance().SetButtonTitle("重新登录");
            // Both the button callback and the dismiss callback lead to RestLogin, so the only way
            // out is a fresh login.
            AlertView.GetInstance().Show(T_data.tip, RestLogin,RestLogin);
            Mvc.Send(NC.Break_Line, null);
        }

        private void RestLogin(object data)
        {
            if (netWebSocket.getWebSocket().ReadyState != UnityWebSocket.WebSocketState.Open) {
                Debug.Log("RestLogin发现服务器断开状态");
            }
            else
            {
                Debug.Log("RestLogin发现是连着的");
            }
            // Stopping both timers keeps a pending reconnect or timeout from firing during login.
            // Resetting bigReconnectionCount means later alerts offer a reconnect again.
            UnityTick.timer.ClearTimer(timeKey);
            UnityTick.timer.ClearTimer(timeOutKey);
            bigReconnectionCount = 0;
            NoLoginCount = 0;
            isClose = false;
            _session.gameMain.ShowLogin(false, false);
        }


        public void ConnectedEvent() {
            Debug.Log("进行连接超时的登记");
            // Fires once after 60000 ms (60 s). onOpenEvent clears it, so it only has an effect if
            // the connection never opened.
            timeOutKey = UnityTick.timer.DoOnce(60000, ConnectTimeout, timeOutKey);
        }


        /// <summary>
        /// 连接超时
        /// </summary>
        private void ConnectTimeout() {
            Debug.Log("连接超时执行了");
            if (netWebSocket.getWebSocket().ReadyState != UnityWebSocket.WebSocketState.Open)
            {
                Debug.Log("连接超时执行,发现websocket不是打开状态");
                ShowAlert();
            }
            else { 
            Debug.Log("连接超时执行,发现websocket已经是打开状态，什么都不做先吧");
              BreakLineView.GetInstance().Hide();

            }
        }


        /// <summary>
        /// 连接已经关闭，做断线重连的基础动作
        /// </summary>
        public void onCloseEvent()
        {
            // Only the first close or error for a drop is handled; the other is ignored.
            if (isClose) return;
            isClose = true;
            // Cleared before breakHandle so that a drop during a reconnect attempt counts as that
            // attempt failing and schedules the next one, instead of being rejected.
            isAutoReconnect = false;
            Debug.Log("=======onCloseEvent======");
            breakHandle();
            
        }
        /// <summary>
        /// 连接异常，做断线重连的基础动作
        /// </summary>
        public void onErrorEvent()
        {
            if (isClose) return;
            isAutoReconnect = false;
            isClose = true;
            Debug.Log("=======onErrorEvent======");
            breakHandle();
        }


        /// <summary>
        /// 对异常断线情况的处理。
        /// </summary>
        private void breakHandle()
        {
            // isBreakStatus stays true from here until Reconnect runs, so a second break while a
            // reconnect is pending is ignored.
            if (isBreakStatus || isBanReconnection || isAutoReconnect)
            {
                Debug.Log("=====处于不能自动重连状态======");
                Debug.Log("=====isBreakStatus======"+ isBreakStatus);
                Debug.Log("=====isBanReconnection======"+ isBanReconnection);
                Debug.Log("=====isAutoReconnect======"+ isAutoReconnect);

                return;
            }
            // Only the first break after an open stops the game tick; after that isNoSevers stays
            // true until the next onOpenEvent.
            if (!isNoSevers) {
                isNoSevers = true;
                _session.gameMain.StopTick();
            }

            isBreakStatus = true;
            // For example, after five Reconnect calls with no successful open, reconnectionCount
            // is 5, so the user gets an alert instead of a sixth attempt.
            if (reconnectionCount>=maxReconnectionCount) { 
                ShowAlert();
                return;
            }
            breakTime = Time.time;

            // onOpenEvent sets isFirst to true, so the Break_Line notice and beginBreakTime are
            // recorded once per run of failures, not once per failed attempt.
            if (isFirst) {
                isFirst = false;
                _session.beginBreakTime = Time.time;
                Mvc.Send(NC.Break_Line, null);
                AutoReconnect();
                return;
            }
            AutoReconnect();
        }


        /// <summary>
        /// 自动重连超过阈值后，出现进一步清晰操作。
        /// </summary>
        private void ShowAlert()
        {
            // The first three alerts (count 0, 1, 2) offer a reconnect. From the fourth alert on,
            // only a relogin is offered, until RestLogin resets the count.
            if (bigReconnectionCount>=3)//断线3次都连不上
            {
                AlertView.GetInstance().SetButtonTitle("重新登录");
                AlertView.GetInstance().Show("网络已断开，请重新登录", RestLogin, RestLogin);
                
            }
            else {
                AlertView.GetInstance().SetButtonTitle("重新连接");
                AlertView.GetInstance().Show("网络已断开，请重新连接", OnButtonClick, OnButtonClick);
            }
            BreakLineView.GetInstance().Hide();
            bigReconnectionCount += 1;
        }
        /// <summary>
        /// 断线类弹出按钮对应事件。
        /// </summary>
        /// <param name="data"></param>
        private void OnButtonClick(object data)
        {
            // Clearing the count gives the user a fresh set of five automatic attempts; Reconnect
            // then raises the count to 1.
            isBanReconnection = false;
            isAutoReconnect = false;
            reconnectionCount = 0;
            isBreakStatus = false;
            Reconnect();
        }

        private void AutoReconnect()
        {
            // The count is checked before Reconnect raises it. The first four attempts (count 0 to
            // 3) wait 1000 ms and the fifth (count 4) waits 5000 ms.
            if (reconnectionCount <= 3)
            {
                UnityTick.timer.DoOnce(1000, Reconnect, timeKey);
            }
            else
            {
                UnityTick.timer.DoOnce(5000, Reconnect, timeKey);
            }
        }

        /// <summary>
        /// 重连服务器
        /// </summary>
        private void Reconnect()
        {
            // Skips the attempt if reconnecting is banned or an attempt is already in progress.
            if (isBanReconnection || isAutoReconnect)
            {
                return;
            }
            // Clearing these flags lets the close or error from this new attempt reach breakHandle
            // and schedule the next attempt.
            isClose = false;
            isBreakStatus = false;
            reconnectionCount += 1;
            isAutoReconnect = true;
            netWebSocket.Connected(_session.loginServerData.ip, _session.loginServerData.port);
            BreakLineView.GetInstance().ShowTitle("第" + reconnectionCount + "次自动重连...");
            // From the fourth attempt on, for a user under 18 with the screen-time setting on, the
            // login screen is shown when CheckScreenTime returns false for the current timestamp.
            if (reconnectionCount > 3 && Session.GetInstance().loginHttpData.userInfo.age < 18 && GameConfig.isScreenTime && !TimeUtils.CheckScreenTime(TimeUtils.GetCurrentTimestamp()))
            {
                Session.GetInstance().gameMain.ShowLogin(true, true);
            }
            Debug.Log("当前断线重连次数:" + reconnectionCount);
            
        }


        /// <summary>
        /// 连接成功
        /// </summary>
        public void onOpenEvent()
        {
            Debug.Log("=======onOpenEvent======："+netWebSocket.getWebSocket().ReadyState);
            Debug.Log("=======isAutoReconnect======：" + isAutoReconnect);
            Debug.Log("=======_session.isDebug======：" + _session.isDebug);
            // Cancels the connect timeout set in ConnectedEvent, because the socket is now open.
            UnityTick.timer.ClearTimer(timeOutKey);
            reconnectionCount = 0;
            breakTime = 0;
            // The next break will count as the first one, which records beginBreakTime and sends
            // Break_Line.
            isFirst = true;
            isBreakStatus = false;
            _session.beginBreakTime = 0;
            isNoSevers = false;
            isBanReconnection = false;
            isClose = false;
            // A successful automatic reconnect marks the session for a quiet login and ends the
            // attempt, so later drops can schedule new ones.
            if (isAutoReconnect)
            {
                _session.isQuietlyLogin = true;
                isAutoReconnect = false;
                BreakLineView.GetInstance().SetTitle("自动重连成功...");
            }
            Debug.Log("=======_session.isQuietlyLogin======：" + _session.isQuietlyLogin);
            AlertView.GetInstance().Hide();
            Debug.Log("连接服务器成功，准备发送数据");
            LoginHttpData loginHttpData = _session.loginHttpData;
            UserInfoHttpData userInfo = loginHttpData.userInfo;
            PlatformModel platformModel = _session.platform.GetPlatformModel();
            Debug.Log("time:" + loginHttpData.time);
            Debug.Log("userKey:" + loginHttpData.time);

            // The token, userKey and timestamp come from the earlier HTTP login data stored in the
            // session. The display name and account type come from the platform model.
            LoginRequest request = new LoginRequest()
            {
                channel = GameConfig.ChannelId,
                clientVersion = "0.0.1",
                phoneModel = SystemInfo.deviceModel,
                phoneSystem = SystemInfo.operatingSystem,
                deviceId = SystemInfo.deviceUniqueIdentifier,
                deviceType = SystemInfo.deviceType.ToString(),
                areaId = _session.areaId,
                serverId = _session.serverId,
                age = userInfo.age,
                type = platformModel.type,
                userId = userInfo.id,
                token = loginHttpData.token,
                userKey = loginHttpData.userKey,
                timestemp = loginHttpData.time,
                userName = platformModel.nickName,
            };

            netWebSocket.Send(CmdConst.C_Login, request);
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="code"></param>
        /// <param name="errorMsg"></param>
        public void errorMessage(short cmd, short code, string errorMsg)
        {
            Debug.LogError("cmd:" + cmd + " code:" + code + " errorMsg:" + errorMsg);
            // The second code 10 error resets the counter and closes the socket, which goes
            // through onCloseEvent into the reconnect flow. There is no return, so the message is
            // still shown below.
            if (code == 10)
            {
                NoLoginCount++;
                if (NoLoginCount >= 2)
                {
                    NoLoginCount = 0;
                    netWebSocket.getWebSocket().CloseAsync();
                    BreakLineView.GetInstance().SetTitle("code=10,主动断开");
                }
            }
            // Requests the world boss list again and then falls through to the general handling
            // below.
            if (code == 11703)
            {
                SocketRequests.WorldBossList();
            }
            //新手礼包背包满错误码
            if (code == 10795)
            {
                Mvc.Open(MessagePopupView.Name, "领取失败，请先清理背包。");
                return;
            }
            //是否正在掠夺中玩家
            if (code == 12396)
            {
                SocketRequests.EscortWorldList(2);
                Mvc.Open(MessagePopupView.Name, errorMsg);
                return;
            }
            //离线挂机还未领取奖励,主动拉取一下次数
            if (code == 12805)
            {
                SocketRequests.PullOnlineRewardsTime();
                return;
            }
            if (code == 10120) {
                Mvc.Open(DisabledPlayerTipsView.Name, errorMsg);
                return;
            } //       禁言

            // A code found in the system hint table replaces the raw message only when
            // GameConfig.isScreenTime is on; otherwise the server's message is shown.
            if (DB.MainDB.systemHitDic.ContainsKey(code) && GameConfig.isScreenTime)
            {
                SystemHintData data = new SystemHintData
                {
                    context = DB.MainDB.systemHitDic[code],
                    callBack = CloseSystemPromptView
                };
                Mvc.Open(SystemPromptView.Name, data);
                return;
            }
            Mvc.Open(MessagePopupView.Name, errorMsg);
        }

        /// <summary>
        /// Passed as the prompt's callback so that the prompt closes itself.
        /// </summary>
        private void CloseSystemPromptView() {
            Mvc.Close(SystemPromptView.Name, false);
        }
    }
}
