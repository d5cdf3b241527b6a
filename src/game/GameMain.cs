/*
 * Bootstraps the game client. Start loads the tables and shows the start view, then a coroutine
 * waits for config loading to finish before it builds the UI root, the MVC layer and the
 * WebSocket, reads the channel id and calls Init to pick a platform and register notification
 * handlers. A Login_Complete notification connects the socket using the session's login server
 * data. The S_Login reply fills DB.MainDB and starts a 30-second heartbeat and a one-second server
 * clock. Loading notifications empty a pending-key set, and the game or role-creation views open
 * once it is empty. AgainLogin clears timers, MVC and socket state and re-registers the same
 * handlers for re-login paths.
 */
namespace game
{
    using com.fentavan;
    using com.fentavan.manager;
    using com.fentavan.mvc;
    using com.fentavan.net.socket;
    using com.fentavan.platform;
    using com.fentavan.utils;
    using game.common;
    using game.constant;
    using game.fairy;
    using game.module;
    using game.module.common;
    using game.module.register;
    using game.platform;
    using game.protocol;
    using game.ui.Common;
    using game.ui.Common2;
    using LitJson;
    using Script.core.fairy.mvc;
    using Script.core.u3d.tick;
    using Script.game.httpProtocol;
    using FairyGUI;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using UnityWebSocket.NoWebGL.Default;
    using XLua;

    /// <summary>
    /// XLua attribute that marks the class for hotfix injection, so its methods can be replaced
    /// from Lua at runtime.
    /// </summary>
    [Hotfix]
    public class GameMain
    {
        private int tickddd;
        private GComponent gComponent;
        private FairyRootContainer mvcRootContainer;
        private NetWebSocket netWebSocket;
        private Session _session;
        private NetSocketEvent netSocketEvent;
        /// <summary>
        /// Pending set of data loads. OnLoadingFinish removes keys from it and opens the views once
        /// it is empty; only the keys are ever read.
        /// </summary>
        private Dictionary<string, object> loadinFinshDic;
        /// <summary>
        /// Handle of the 30-second heartbeat loop. It is passed back into DoLoop on each login and
        /// cleared by StopTick.
        /// </summary>
        private int tickTimeKey;
        /// <summary>
        /// Handle of the one-second loop that advances _session.serverTime. OnLogin checks it with
        /// HasTimer so that a second login does not start a second loop.
        /// </summary>
        private int serverTimeKey;
        /// <summary>
        /// Guards LoginComplete against connecting twice. AddEvents resets it to false for the next
        /// login.
        /// </summary>
        public bool isLogin = false;
        private IPlatform platform;
        private PlatformBridge platformBridge;
        //打热更完成的数量
        public static int configLoadedCount = 0;
        /// <summary>
        /// Paired with configLoadedCount to gate StartNow. StartNow proceeds only when the count is
        /// zero and this flag is true, and Start resets both values.
        /// </summary>
        public static bool isAllConfigLoading = false;
        private UserText users;

        // Use this for initialization
        public void Start()
        {
            // Initialised first because Update calls UnityTick.Update and later steps schedule
            // timers on UnityTick.timer.
            UnityTick.Init();
            isAllConfigLoading = false;
            configLoadedCount = 0;

            TableManager.Init("config/cfg.json");

            MainStartView.ShowInitGo();

            // GameMain has no base class, so the waiting coroutine is hosted on Main.instance and
            // Start returns immediately.
            Main.instance.StartCoroutine(StartNow());
        }

        IEnumerator StartNow()
        {
            // Polls once per frame. A count of 2 with the flag true keeps waiting, and so does a
            // count of 0 with the flag false; only 0 and true exit.
            while (configLoadedCount != 0 || !isAllConfigLoading)
            {
                yield return null;
            }

            // Must run before FinishLoadChannelId, because Init writes _session.platform and uses
            // Mvc, and both are created here.
            InitMvc();
            //游戏主入口
            if (GameConfig.Platform_Type == 1)
            {
                // Platform type 1 reads the channel id from streaming assets and continues in the
                // callback; every other type continues at once with "-1".
                Http.Get(Application.streamingAssetsPath + "/ChannelId.txt", FinishLoadChannelId);
            }
            else
            {
                FinishLoadChannelId("-1");
            }
            Stage.inst.onKeyDown.Add(OnKeyDown);

            MainStartView.Hide();
        }
        private void Test()
        {
            Debug.Log("SystemInfo.deviceModel:" + SystemInfo.deviceModel);
            Debug.Log("SystemInfo.deviceName:" + SystemInfo.deviceName);
            Debug.Log("SystemInfo.deviceType:" + SystemInfo.deviceType);
            Debug.Log("SystemInfo.deviceUniqueIdentifier:" + SystemInfo.deviceUniqueIdentifier);
            Debug.Log("SystemInfo.operatingSystem:" + SystemInfo.operatingSystem);
        }

        private void OnKeyDown(EventContext context)
        {
        }

        /// <summary>
        /// 加载渠道号后初始化
        /// </summary>
        /// <param name="channelId"></param>
        private void FinishLoadChannelId(string channelId)
        {
            // A null result leaves the existing GameConfig.ChannelId in place.
            if (channelId != null)
            {
                GameConfig.ChannelId = channelId;
            }
            Debug.Log("渠道号: " + GameConfig.ChannelId);
            // Init does not read configJson, so null is passed.
            Init(null);
        }
        public void Init(string configJson)
        {
            // Set before any socket connects, so socket callbacks are delivered on the main
            // thread.
            WebSocket.runOnMainThread = true;

            // Six keys that OnLoadingFinish must each receive before the views open. AddEvents
            // rebuilds the same set for a re-login.
            loadinFinshDic = new Dictionary<string, object>
            {
                {
                    "HeroModule",
                     ASF.Value
                },
                {
                    "HeroUpModule",
                    ASF.Value
                 },
                 {
                    "BagModule",
                     ASF.Value
                 },
                {
                    "EquipModule",
                    ASF.Value
                 },
                    {
                    "HeroEchoList",
                    ASF.Value
                 },
                 {
                    "MainPageIcon",
                    ASF.Value
                 },
            };

            // Type 0 always uses DebugPlatform. Other types use the SDK platform only when the
            // channel enables it, and both debug branches close SDKView first.
            if(GameConfig.Platform_Type == 0)
            {
                this.platform = new DebugPlatform();
                Mvc.Close(SDKView.Name);
            }
            else
            {
                if (GameConfig.Channel.OpenSDK)
                {
                    this.platform = new XFSDKPlatform(this);
                }
                else
                {
                    this.platform = new DebugPlatform();
                    Mvc.Close(SDKView.Name);
                }
            }
            // Relies on _session having been assigned in InitMvc.
            this._session.platform = this.platform;

            SetFastCmd();
            //游戏登录成功后, 进入游戏
            Mvc.On(NC.Login_Complete, LoginComplete);
            //加载完成后进入主界面
            Mvc.On(NC.Loading_Init_Finish, OnLoadingFinish);
            //改名进入新手引导
            Mvc.On(NC.ChangeName_NewPlayer, ChangeName_NewPlayer);
            //选择引导进入主界面
            Mvc.On(NC.SelectGuide_Finish, SelectGuide_Finish);
            Mvc.On(NC.WorldView_Data_Finish, DataFinishCloseView);

            // The bridge is created before platform.Init because Init receives it as an argument.
            platformBridge = new PlatformBridge(this);
            Mvc.Open(SDKView.Name);
            this.platform.Init("平台", this.platformBridge);
        }

        private void SetFastCmd()
        {
            // Uses the session's socket, which is the same instance InitNet created and stored.
            Session.GetInstance().netWebScoket.setFastCmd(CmdConst.C_GuidanceStep);
            Session.GetInstance().netWebScoket.setFastCmd(CmdConst.C_HeroEchoList);
            Session.GetInstance().netWebScoket.setFastCmd(CmdConst.C_MainPageIcon);
        }

        private void SelectGuide_Finish(object data)
        {
            OpenGameView();
        }

        private void ChangeName_NewPlayer(object data)
        {
            // Mirrors the non-reconnect path of OnLogin by calling Context.TakeServer before the
            // game views open.
            Context.TakeServer();
            OpenGameView();
        }

        public void OnApplicationPause(bool pause)
        {
        }

        public void OnApplicationFocus(bool focus)
        {

        }


        // Update is called once per frame
        public void Update()
        {
            // While any config is still counted as loading, no queued socket messages are
            // delivered and no timers tick.
            if (GameMain.configLoadedCount != 0) return;

            // Null-conditional because Update can run before InitNet has created the socket.
            netWebSocket?.MainThreadNotice();
            UnityTick.Update();
        }

        /// <summary>
        /// 重新显示登录界面
        /// </summary>
        /// <param name="isCleanUser">是否清除本地缓存的玩家信息</param>
        /// <param name="isnonage">是否未成年被登出</param>
        public void ShowLogin(bool isCleanUser, bool isnonage = false)
        {
            // With isnonage true the method returns at once and resets nothing.
            if (isnonage) return;
            Debug.Log("ShowLogin isCleanUser：" + isCleanUser);
            MainGame.instance.OnChangeAccount();

            // The stored credentials are captured before AgainLogin resets the MVC and session
            // state.
            users = new UserText { _userName = DB.MainDB.userName, _passWord = DB.MainDB.passWord };

            AgainLogin();
            ShowLogin2(null);
        }

        public void ShowLogin2(object data)
        {
            MainGame.instance.OnChangeAccount();
            UIConst.LoginWindow.Show(1);
        }

        /// <summary>
        /// Valid only when Init chose XFSDKPlatform; with DebugPlatform the cast throws
        /// InvalidCastException.
        /// </summary>
        public void ReceiveSDKMessage(string name, string context)
        {
            ((XFSDKPlatform)this.platform).ReceiveSDKMessage(name, context);
        }

        public void SendSDKMessage(string name, string context)
        {
        }

        public void ShowSelectServer()
        {
            // Name and password are saved before AgainLogin and written back after it, so they
            // survive the reset.
            string name = DB.MainDB.userName;
            string pass = DB.MainDB.passWord;
            //重新注册主界面
            AgainLogin();
            DB.MainDB.userName = name;
            DB.MainDB.passWord = pass;

            Mvc.Open(ServerAffirmView.Name);
        }

        private void AgainLogin()
        {
            JourneyBattleView.ins = null;
            FakeFight.Close();
            // This also drops the heartbeat and server-clock loops, which OnLogin starts again;
            // after ClearAll, HasTimer(serverTimeKey) reports false.
            UnityTick.timer.ClearAll();
            Mvc.Reset();
            if (netWebSocket != null)
            {
                netWebSocket.Reset();
            }
            netSocketEvent?.Reset();
            // Context is started again after the reset, and AddEvents then restores the listeners.
            Context.Startup();

            AddEvents();
        }

        private void AddEvents()
        {
            // Restores the same 10-second check loop that InitMvc starts, since ClearAll removed
            // it.
            UnityTick.timer.DoLoop(10000, FairyILRObject.Check);
            loadinFinshDic.Clear();
            // Cleared so that the next Login_Complete notification connects again.
            isLogin = false;

            loadinFinshDic = new Dictionary<string, object>
            {
                {
                    "HeroModule",
                     ASF.Value
                },
                {
                    "HeroUpModule",
                    ASF.Value
                 },
                 {
                    "BagModule",
                     ASF.Value
                 },
                {
                    "EquipModule",
                    ASF.Value
                 },
                    {
                    "HeroEchoList",
                    ASF.Value
                 },
                 {
                    "MainPageIcon",
                    ASF.Value
                 },
            };

            //游戏登录成功后, 进入游戏
            Mvc.On(NC.Login_Complete, LoginComplete);
            //改名进入新手引导
            Mvc.On(NC.ChangeName_NewPlayer, ChangeName_NewPlayer);
            //加载完成后进入主界面
            Mvc.On(NC.Loading_Init_Finish, OnLoadingFinish);
            Mvc.On(NC.WorldView_Data_Finish, DataFinishCloseView);
            //选择引导
            Mvc.On(NC.SelectGuide_Finish, SelectGuide_Finish);

            //登录指令
            netWebSocket.AddCmdListener(CmdConst.S_Login, OnLogin);
            //服务器心跳
            netWebSocket.AddCmdListener(CmdConst.S_HeartBeat, OnHeartBeat);
        }

        /// <summary>
        /// 账号通过验证, 连接游戏server
        /// </summary>
        /// <param name="data"></param>
        private void LoginComplete(object data)
        {
            // A repeat notification while already logged in is logged and ignored.
            if (isLogin)
            {
                Debug.Log("已经是登录状态了，禁止重复调用OnDebugLogin");
                return;
            }

            isLogin = true;

            ServerHttpData httpData = _session.loginServerData;
            // ip, port and the area and server ids come from _session.loginServerData, which must
            // be filled before Login_Complete is sent.
            netWebSocket.Connected(httpData.ip, httpData.port);
            DotManager.SetAreaServer(httpData.areaId, httpData.id);
        }

        private void InitMvc()
        {
            //2. 创建主界面ui root
            mvcRootContainer = new FairyRootContainer(GRoot.inst);
            // The session singleton points back to this instance, which is how OnHeartBeat reaches
            // ShowLogin through gameMain.
            _session = Session.GetInstance();
            _session.gameMain = this;

            //3. 声明主ui容器root
            _session.mvcRootContainer = mvcRootContainer;
            mvcRootContainer.InitContainer();

            //4. 初始化ui root到fairy界面管理器
            Mvc.Init(new FairyViewHandler(mvcRootContainer), new FairyViewLoader(), typeof(DB), typeof(Modules));

            //初始化service
            InitNet();
            new RegisterMvc();
            Context.Startup();
            UnityTick.timer.DoLoop(10000, FairyILRObject.Check);

            AssetBundleUtil.AddUIPackage("ui/Common");
            AssetBundleUtil.AddUIPackage("ui/Common2");
            CommonBinder.BindAll();
            Common2Binder.BindAll();

            // Set only after the packages are added and the binders have run.
            _session.isOverMvcInit = true;
        }

        //初始化协议
        private void InitNet()
        {
            //1.网络WebSocket
            netWebSocket = new NetWebSocket();
            // A single socket instance is shared by FairyMvcSession, SocketRequests and Session.
            FairyMvcSession.instance.netWebSocket = this.netWebSocket;

            SocketRequests.SetNetWebSocket(this.netWebSocket);
            //2.初始化NetSocket事件处理管理
            netSocketEvent = new NetSocketEvent();


            //3.数据缓存初始化
            _session.netWebScoket = netWebSocket;

            netWebSocket.Init(GameConfig.cmdIntervalTime, netSocketEvent, null); // NetWebSocket frames and parses messages itself; it keeps the codec unused

            new RegisterNet(netWebSocket);
            // Both listeners are registered here on first start and again in AddEvents after each
            // reset.
            netWebSocket.AddCmdListener(CmdConst.S_Login, OnLogin);
            netWebSocket.AddCmdListener(CmdConst.S_HeartBeat, OnHeartBeat);
        }

        /// <summary>
        /// 处理账号登陆数据 
        /// </summary>
        /// <param name="data"></param>
        private void OnLogin(object data)
        {
            Debug.Log("登录成功1:" + data);
            // The payload must be a LoginResponse; any other type makes the cast throw.
            proto.LoginResponse resData = (proto.LoginResponse)data;

            // Seeds the client clock. The one-second loop advances it afterwards, and each
            // heartbeat reply overwrites it.
            _session.serverTime = resData.loginTime;

            DB.MainDB.playerInfoStruct = resData.playerInfoStruct;
            DB.MainDB.serverId = resData.serverId;

            DB.MainDB.gameSettingStruct = resData.gameSettingStruct;
            DotManager.SetPlayerId(resData.playerInfoStruct.id);

            DB.MainDB.isVip = resData.isVip;

            GRoot.inst.touchable = true;

            // This is a reconnect after a break. The reward is requested only when the elapsed
            // seconds reach Offline_Start_Time: with a threshold of 180, a break at 100 s and a
            // login at 400 s gives 300, so it is requested.
            if (_session.isQuietlyLogin)
            {
                _session.isQuietlyLogin = false;
                //如果距离离线时间超过离线奖励时间, 就请求奖励
                if (Time.time - _session.beginBreakTime >= GameConfig.Offline_Start_Time)
                {
                    SocketRequests.ShowRewardOffline();
                }
                Debug.Log("断线超过3分钟，弹出离线奖励界面");
                com.fentavan.mvc.Context.ReconnectionTakeServer();
                Mvc.Send(NC.Reconnection);
                BreakLineView.GetInstance().Hide();
            }
            else
            {
                Context.TakeServer();
            }

            //开启定时请求心跳
            tickTimeKey = UnityTick.timer.DoLoop(1000 * 30, TickTime, tickTimeKey);

            if (!UnityTick.timer.HasTimer(serverTimeKey))
            {
                // Adds 1000 ms per tick. Login time T reads T+5000 after five ticks, until a
                // heartbeat reply resets it.
                serverTimeKey = UnityTick.timer.DoLoop(1000, () => { _session.serverTime += 1000; }, serverTimeKey);
            }
            Debug.Log("登录成功2");
            MainGame.instance.OnLoginSuccess();
        }

        /// <summary>
        /// 打开游戏所需的必要界面
        /// </summary>
        private void OpenGameView()
        {
            //通知进入游戏
            MessageManager.Broadcast(GameEvent.OnEnterGame);

            // Closed here because the role-creation path also reaches this method.
            Mvc.Close(CreateRoleView.Name);

            Mvc.Open(MainView.Name);
            Mvc.Open(WorldView.Name);
            Mvc.Open(UpView.Name);
            Mvc.Open(DownView.Name);
            // GMView opens only when MainArgs reports a game console.
            if (MainArgs.IsGameConsole())
            {
                Mvc.Open(GMView.Name);
            }
            Mvc.Open(BroadCastView.Name);
            Mvc.Open(TextPopupView.Name);
            Mvc.Close(TextPopupView.Name,false);
            Mvc.Close(LoadingView.Name,false);
            Mvc.Close(VideoView.Name,false);
            IsOpenNotice();
        }

        private void IsOpenNotice()
        {
            if (DB.MainDB.noticeList.Count > 0)
            {
                for (int i = 0; i < DB.MainDB.noticeList.Count; i++)
                {
                    proto.BroadCastStruct data = DB.MainDB.noticeList[i];
                }
            }
        }

        private void DataFinishCloseView(object data)
        {
            ViewControlUtils.CloseViewByName(LoadingView.Name);
        }

        /// <summary>
        /// 是否所有数据加载完成
        /// </summary>
        /// <param name="data"></param>
        private void OnLoadingFinish(object data)
        {
            // A null payload becomes the empty key. That skips removal but still checks the count,
            // so it opens the views if every key has already been removed.
            string key = "";
            if(data != null)
            {
                key = (string)data;
            }
            // Unknown or repeated keys fail ContainsKey and are ignored. With five of the six keys
            // gone, the sixth opens the views, and a repeat of it does nothing.
            if (loadinFinshDic.ContainsKey(key) || key == "")
            {
                if (key != "")
                {
                    loadinFinshDic.Remove(key);
                }
                if (loadinFinshDic.Count == 0)
                {
                    GameLog.WenDebug("loading结束");
                    // An empty player name sends the player to role creation instead of the game
                    // views.
                    if (string.IsNullOrEmpty(DB.MainDB.playerInfoStruct.name))
                    {
                        Mvc.Open(CreateRoleView.Name);
                    }
                    else
                    {
                        OpenGameView();
                    }
                }
            }
        }

        /// <summary>
        /// 定时请核心跳消息
        /// </summary>
        private void TickTime()
        {
            SocketRequests.HeartBeat();
        }

        /// <summary>
        /// 心跳回调
        /// </summary>
        /// <param name="data"></param>
        private void OnHeartBeat(object data)
        {
            proto.HeartBeatResponse resData = (proto.HeartBeatResponse)data;
            _session.serverTime = resData.heartTime;
            // The check runs only for users under 18 while GameConfig.isScreenTime is on.
            if (Session.GetInstance().loginHttpData.userInfo.age < 18 && GameConfig.isScreenTime)
            {
                //非法时间登出
                if (!CheckScreenTime(resData.heartTime))
                {
                    Session.GetInstance().gameMain.ShowLogin(true, true);
                    return;
                }

            }
        }

        /// <summary>
        /// Returns true only on Friday, Saturday, Sunday, or a configured holiday matched by month
        /// and day with the year ignored, and then only during the hour starting at 20:00. A
        /// Saturday at 20:30 gives true, a Saturday at 21:05 gives false, and a Tuesday at 20:30
        /// that is not a holiday gives false.
        /// </summary>
        private bool CheckScreenTime(long currentTime)
        {
            DateTime time = TimeUtils.GetTime(currentTime);
            bool isHoliday = false;
            if (time.DayOfWeek != DayOfWeek.Friday && time.DayOfWeek != DayOfWeek.Saturday && time.DayOfWeek != DayOfWeek.Sunday)
            {
                DateTime[] holidaysArray = GameConfig.holidaysArray;
                for (int i = 0; i < holidaysArray.Length; i++)
                {
                    if (time.Month == holidaysArray[i].Month && time.Day == holidaysArray[i].Day)
                    {
                        isHoliday = true;
                        break;
                    }
                }
            }
            else
            {
                isHoliday = true;
            }
            if (isHoliday)
            {
                string text = "20:00";
                string moonDayOver = "21:00";
                // Only the Hours of the parsed values are used, so the bounds are 20 inclusive and
                // 21 exclusive and any minutes are ignored.
                DateTime t = DateTime.Parse(text);
                TimeSpan timeSpan = t.TimeOfDay;
                t = DateTime.Parse(moonDayOver);
                TimeSpan timeSpan2 = t.TimeOfDay;
                if (time.Hour >= timeSpan.Hours && time.Hour < timeSpan2.Hours)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears only the heartbeat loop; the server-clock loop keeps running.
        /// </summary>
        public void StopTick()
        {
            UnityTick.timer.ClearTimer(tickTimeKey);
        }


        public void Destroy()
        {
            // Null-conditional, so it does nothing if the socket or its inner WebSocket was never
            // created.
            netWebSocket?.getWebSocket()?.CloseAsync();
        }
    }
}
