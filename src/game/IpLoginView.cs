/*
 * A debug login screen that lets the player pick a server and a user name from two JSON config
 * text assets, or type either one in, then stores the result in the Session and sends the
 * login-complete notification. Init runs in a fixed order: the configs load first, then the saved
 * record (which falls back to config defaults), then the two lists whose renderers read both, then
 * the button handlers. The chosen user name and server index are kept as JSON in PlayerPrefs under
 * a per-device key. They are restored on the next Init and written again after each login.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using System.Collections.Generic;
using com.fentavan.game;
using game.ui.Ip;
using LitJson;
using FairyGUI;
using UnityEngine;
using game.constant;
using com.fentavan.game.model;
using Script.game.httpProtocol;
using game.protocol;

namespace  game
{
	public class IpLoginView : BasicView<UI_IpLoginView, object, object> {
		
	/// <summary>
	/// Full type name of the view, the same kind of string key that other views pass to Mvc.Open.
	/// </summary>
	public static readonly string Name = typeof(IpLoginView).FullName;
        /// <summary>
        /// IpRender appends each rendered server button here, so OnIpclick can reach a server's
        /// button by its index.
        /// </summary>
        List<GButton> ipBtns = new List<GButton>();    //服务器单选按钮
        List<GButton> userBtns = new List<GButton>();  //玩家名单选按钮 
        GList ipList;                                            //服务器单选列表
        GList userList;                                          //玩家名单选按钮列表
        JsonData ipAllData;                                        //服务器json全部内容
        JsonData userAllData;                                      //玩家名json全部内容
        /// <summary>
        /// Both paths are passed to AssetBundleUtil.Load in InitJson.
        /// </summary>
        string path1 = "config/debugServers.json.txt";             //服务器json路径
        string path2 = "config/debug.json.txt";                    //玩家名json路径
        private DebugServerConfig _debugServerConfig;
        private DebugUserConfig _debugUserConfig;
        /// <summary>
        /// Starts at the user config's selectIndex and changes on a user-list click; OnLoginClick
        /// and OnFastLoginClick use it only when the name input is empty.
        /// </summary>
        private int selectUserIndex;                               //当前选择玩家名
        /// <summary>
        /// Built in the constructor from the device identifier, e.g. "abc" gives
        /// "abc-&gt;IpLoginLocalData", so each device keeps its own record.
        /// </summary>
        private string ipLoginLocalKey;
        /// <summary>
        /// Created in SetLocalRecord, changed by server clicks and name edits, and serialized to
        /// PlayerPrefs after a login.
        /// </summary>
        private IpLoginLog ipLoginLog;
        /// <summary>
        /// LitJson maps this record's JSON by field name, so renaming a field stops older saved
        /// records from filling it.
        /// </summary>
        public class IpLoginLog
        {
            public string userName;
            public int selectServerIndex;
        }
        /// <summary>
        /// Marks the session as debug and sets the platform model type before Init runs, so these
        /// values are in place when the login data is sent.
        /// </summary>
        public IpLoginView()
        {
            
            resPath = "ui/Ip";
            Session.GetInstance().isDebug = true;
            Session.GetInstance().platform.GetPlatformModel().type = 1;//调测
            ipLoginLocalKey = SystemInfo.deviceUniqueIdentifier + "->" + "IpLoginLocalData";
 
        }
        /// <summary>
        /// SetLocalRecord reads both configs, and the list renderers read ipLoginLog, so the order
        /// InitJson, SetLocalRecord, InitList must be kept.
        /// </summary>
        public override void Init()
        {
            IpBinder.BindAll();
            InitContainer(UI_IpLoginView.CreateInstance());
            InitJson();
            SetLocalRecord();
            InitList();
            InitBtns();
        }

        /// <summary>
        /// 初始化按钮组件
        /// </summary>
        private void InitBtns()
        {
            container.m_fastLoginBtn.onClick.Add(OnFastLoginClick);
            container.m_ipLoginBtn.onClick.Add(OnLoginClick);
            container.m_InputUserNameText.onChanged.Add(SetCurrentUser);
        }

        /// <summary>
        /// 设置本地记录
        /// </summary>
        private void SetLocalRecord()
        {
            // GetString returns an empty string when the key was never saved, which sends the code
            // to the config-default branch below.
            string data = PlayerPrefs.GetString(ipLoginLocalKey);
            GameLog.WenDebug("数据：" + data);
            if (!string.IsNullOrEmpty(data))
                ipLoginLog = LitJson.JsonMapper.ToObject<IpLoginLog>(data);
            else
                ipLoginLog = new IpLoginLog() { userName = _debugUserConfig.userList[_debugUserConfig.selectIndex], selectServerIndex = _debugServerConfig.selectIndex };

            // A restored name wins over the config default in the input box, and the login
            // handlers read this box first.
            container.m_InputUserNameText.text = ipLoginLog.userName;
        }

        /// <summary>
        /// 初始化服务器和玩家名列表组件
        /// </summary>
        private void InitList()
        {
            //初始化玩家名列表
            container.m_userNameList.itemRenderer = UserRender;
            // Setting numItems calls UserRender once per entry, so the user list must be loaded
            // before this point.
            container.m_userNameList.numItems = _debugUserConfig.userList.Count;
            //初始化服务器列表
            container.m_IpList.itemRenderer = IpRender;
            container.m_IpList.numItems = _debugServerConfig.serverList.Count; 
        }
        /// <summary>
        /// 从配置文件中读取配置数据
        /// </summary>
        private void InitJson()
        {
            ///<summary>
            ///获取服务器和玩家名的json数据
            ///</summary>
            _debugUserConfig = JsonMapper.ToObject<DebugUserConfig>(AssetBundleUtil.Load<TextAsset>(path2).text);
            // Both configs are parsed straight from the loaded text assets; InitList and
            // SetLocalRecord depend on them.
            _debugServerConfig = JsonMapper.ToObject<DebugServerConfig>(AssetBundleUtil.Load<TextAsset>(path1).text);
            selectUserIndex = _debugUserConfig.selectIndex;
        }

        /// <summary>
        /// 服务器渲染器
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void IpRender(int index,GObject item)
        {
            //获取Json中单个服务器的内容
            DebugServerModel ipConfig = _debugServerConfig.serverList[index];
            //单选按钮
            UI_ipItem ipItem = FairyILRObject.Cast<UI_ipItem>(item);
            // Each item's select button acts as a radio button; OnIpclick turns the others off by
            // hand.
            GButton onelIp = ipItem.m_selectBtn;
            //服务器名
            ipItem.m_IpText.text = string.Format("{0}[{1}:{2}]", ipConfig.name, ipConfig.ip, ipConfig.port);
            //按钮监听
            onelIp.onClick.Add(OnIpclick);
            // The row index stored in data is how OnIpclick learns which server was clicked.
            onelIp.data = index;
            // The initial selection comes from the saved record, not from the server config's
            // selectIndex.
            onelIp.selected = ipLoginLog.selectServerIndex == index;
            ipBtns.Add(onelIp);
        }
        /// <summary>
        /// 玩家名称渲染器
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void UserRender(int index, GObject item)
        {
            string player = _debugUserConfig.userList[index];
            //单选按钮
            UI_userItem useritem = FairyILRObject.Cast<UI_userItem>(item);
            useritem.m_userText.text = player;
            // User items are preselected from the config's selectIndex, even when a saved name was
            // restored into the input box.
            useritem.selected = _debugUserConfig.selectIndex == index;
            useritem.data = index;
            useritem.onClick.Add(OnUserclick);
        }
        /// <summary>
        /// 服务器单选点击逻辑
        /// </summary>
        /// <param name="context"></param>
        private void OnIpclick(EventContext context)
        {
            // The previous button is turned off only when it differs from the click and lies
            // inside ipBtns. For example, a saved index of 5 with three servers skips the deselect
            // and just selects the clicked one.
            int selectIndex = (int)((GObject)context.sender).data;
            if (ipLoginLog.selectServerIndex != selectIndex && ipLoginLog.selectServerIndex < ipBtns.Count)
                ipBtns[ipLoginLog.selectServerIndex].selected = false;
            ipLoginLog.selectServerIndex = selectIndex;
            ipBtns[ipLoginLog.selectServerIndex].selected = true;
        }
        /// <summary>
        /// 玩家单选点击逻辑
        /// </summary>
        /// <param name="context"></param>
        private void OnUserclick(EventContext context)
        {
            // The clicked name is copied into the input box, and that box's text takes precedence
            // at login.
            int index = (int)((GObject)context.sender).data;
            selectUserIndex = index;
            container.m_InputUserNameText.text = _debugUserConfig.userList[index];
        }

        /// <summary>
        /// 点击登录按钮
        /// </summary>
        private void OnLoginClick()
        {
            ServerHttpData serverInfo = new ServerHttpData();
            //手输服务器
            if (!string.IsNullOrEmpty(container.m_InputServerText.text))
            {
                string[] s = container.m_InputServerText.text.Split(':');
                serverInfo.ip = s[0];
                serverInfo.port = System.Convert.ToInt32(s[1]);
            }
            //选择服务器
            else
            {
                // When no server is typed, the saved index picks the config entry, and its id and
                // name are copied as well as the address.
                DebugServerModel currentServer = _debugServerConfig.serverList[ipLoginLog.selectServerIndex];
                serverInfo.ip = currentServer.ip;
                serverInfo.port = currentServer.port;
                serverInfo.id = currentServer.index;
                serverInfo.name = currentServer.name;
            }

            // The token, user key and times are sent as empty or zero; only the server and the
            // user id carry real values.
            LoginHttpData httpData = new LoginHttpData();
            httpData.time = 0;
            httpData.token = "";
            httpData.userKey = "";
            httpData.lastLoginTime = 0;
            httpData.server = serverInfo;
            httpData.userInfo = new UserInfoHttpData();
            //手输玩家名
            if (string.IsNullOrEmpty(container.m_InputUserNameText.text))
                ipLoginLog.userName = httpData.userInfo.id = _debugUserConfig.userList[selectUserIndex];
            //选择玩家名
            else
                ipLoginLog.userName = httpData.userInfo.id = container.m_InputUserNameText.text;

            // The login data is left in the Session for whatever handles NC.Login_Complete.
            Session.GetInstance().loginHttpData = httpData;  
            Session.GetInstance().loginServerData = serverInfo;
            GameLog.WenDebug("选择的服务器：" + serverInfo.name + serverInfo.ip);
            GameLog.WenDebug("选择的用户名：" + httpData.userInfo.id);
            //发送  登录完成！
            Mvc.Send(NC.Login_Complete);

            // The record is written after the notification is sent, so the next Init restores this
            // server index and user name.
            PlayerPrefs.SetString(ipLoginLocalKey, LitJson.JsonMapper.ToJson(ipLoginLog));
        }

        /// <summary>
        /// Keeps ipLoginLog.userName in step with every edit to the name input, so the record holds
        /// the typed text even before a login.
        /// </summary>
        private void SetCurrentUser()
        {
            ipLoginLog.userName = container.m_InputUserNameText.text;
        }

        /// <summary>
        /// 点击快速登录按钮
        /// </summary>
        private void OnFastLoginClick()
        {
            // Fast login always uses the selected list server and ignores typed server text. It
            // fills only ip and port, so the server name in the log line below stays at its
            // default.
            ServerHttpData serverInfo = new ServerHttpData();
            DebugServerModel currentServer = _debugServerConfig.serverList[ipLoginLog.selectServerIndex];
            serverInfo.ip = currentServer.ip;
            serverInfo.port = currentServer.port;
            LoginHttpData httpData = new LoginHttpData();
            httpData.userInfo = new UserInfoHttpData();
            //手输玩家名
            if (string.IsNullOrEmpty(container.m_InputUserNameText.text))
                httpData.userInfo.id = _debugUserConfig.userList[selectUserIndex];
            //选择玩家名
            else
                ipLoginLog.userName = httpData.userInfo.id = container.m_InputUserNameText.text;
            Session.GetInstance().loginHttpData = httpData;
            Session.GetInstance().loginServerData = serverInfo;
            GameLog.WenDebug("选择的服务器：" + serverInfo.name + serverInfo.ip);
            GameLog.WenDebug("选择的用户名：" + httpData.userInfo.id);
            //发送  登录完成！
            Mvc.Send(NC.Login_Complete);

            PlayerPrefs.SetString(ipLoginLocalKey, LitJson.JsonMapper.ToJson(ipLoginLog));
        }


    }
}
