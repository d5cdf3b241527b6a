/*
 * Runs the login screen: it fills the username field from accounts saved in PlayerPrefs, checks
 * the entered credentials, posts them to the server's login endpoint and, on success, stores
 * session data and fetches the server list. Init builds the UI, loads the saved usernames into
 * users, fills the combo box, wires the input handlers and listens for NC.User_Register so a
 * finished registration can prefill the fields. A successful login chains GetResponse into
 * GetServerListesponse, which opens ServerAffirmView. The PlayerPrefs keys "_userNameCount",
 * "user<i>" and each username make up the saved-account list that GetUserInfo reads and
 * GetResponse extends.
 */
namespace game.module.register
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using com.fentavan.mvc;
    using FairyGUI;
    using game.fairy;
    using game.ui.Register;
    using LitJson;
    using Script.game.httpProtocol;
    using UnityEngine;

    public class LogInView : FairyBaseView<UI_LogInView, object, object>
    {
        /// <summary>
        /// The type's full name, passed to Mvc.Open the same way this class passes other views'
        /// Name fields.
        /// </summary>
        public static readonly string Name = typeof(LogInView).FullName;
        private int autoRegister;
        /// <summary>
        /// users maps each "user&lt;i&gt;" key to a saved username, and passWords maps that
        /// username to whatever PlayerPrefs holds under it. GetResponse writes "1" there.
        /// </summary>
        private Dictionary<string, string> users = new Dictionary<string, string>();
        private Dictionary<string, string> passWords = new Dictionary<string, string>();
        /// <summary>
        /// Number of saved accounts. It is loaded in the constructor, and GetResponse reads it
        /// again before incrementing it.
        /// </summary>
        private int _userNameCount;
        private string userTest;
        private string passWordTest;

        public LogInView()
        {
            // This is read here so it is set before Init calls GetUserInfo. A missing key gives 0,
            // so no accounts are loaded.
            this._userNameCount = PlayerPrefs.GetInt("_userNameCount");
            this.userTest = "testuser111";
            this.passWordTest = "123456";
            base.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            RegisterBinder.BindAll();
            this.InitContainer(UI_LogInView.CreateInstance());
            // GetUserInfo must run before ToLoginView, because ToLoginView builds the combo box
            // from users.
            this.GetUserInfo();
            this.ToLoginView();
            this.BtnOnClick();
            base.OnMvc(NC.User_Register, new ListenerMvcEvent(this.User_Register));
            Session.GetInstance().isDebug = false;
        }

        private void User_Register(object data)
        {
            // A null payload leaves both input fields unchanged.
            UserText text = (UserText) data;
            if (text != null)
            {
                base.container.m_inputUserNameTxt.asTextInput.text = text._userName;
                base.container.m_inputPassWorldTxt.asTextInput.text = text._passWord;
            }
        }

        public override void OnOpen(object param = null)
        {
            if (param != null)
            {
                UserText text = (UserText) param;
                base.container.m_inputUserNameTxt.asTextInput.text = text._userName;
                base.container.m_inputPassWorldTxt.asTextInput.text = text._passWord;
            }
            else
            {
                // With no parameter, the field is prefilled with the username GetResponse saved
                // after the last successful login, and the password is left blank.
                string str = PlayerPrefs.GetString("lastTimeUserName");
                string str2 = "";
                UserText text2 = new UserText {
                    _userName = str,
                    _passWord = str2
                };
                base.container.m_inputUserNameTxt.asTextInput.text = str;
                base.container.m_inputPassWorldTxt.asTextInput.text = str2;
            }
        }

        private void ToLoginView()
        {
            GComboBox userCombox = base.container.m_userCombox;
            // Each pass converts users.Keys to an array and takes entry i, adding one combo item
            // and one itemList entry per saved account.
            for (int i = 0; i < this.users.Count; i++)
            {
                UI_LoginUserNameComboBox_item child = new UI_LoginUserNameComboBox_item();
                userCombox.AddChild(child);
                userCombox.itemList.Add(this.users[this.users.Keys.ToArray<string>()[i]]);
            }
            base.container.m_versionsTxt.text = Main.ProjectConfig.AppVersionName;
            userCombox.values = userCombox.itemList.ToArray();
            // Selecting index 1 and reading value puts the second list entry into the username
            // field. Resetting to -1 afterwards leaves the combo box showing no selection.
            userCombox.selectedIndex = 1;
            base.container.m_inputUserNameTxt.asTextInput.text = userCombox.value;
            userCombox.selectedIndex = -1;
        }

        private void BtnOnClick()
        {
            base.OnClick(base.container.m_autoRegisterBtn.onClick, new EventCallback1(this.IsAutoLogin));
            base.container.m_fastRegistrationText.onClick.Add(new EventCallback0(this.OpenUserResgisterView));
            base.container.m_forgetPasswordText.onClick.Add(new EventCallback0(this.OpenForgetPassword));
            base.container.m_inputUserNameTxt.onFocusIn.Add(new EventCallback1(this.InputUserName));
            base.OnClick(base.container.m_enterBtn.onClick, new EventCallback1(this.LoginRequest));
            base.container.m_userCombox.onChanged.Add(new EventCallback1(this.OnChanged));
        }

        /// <summary>
        /// Picking an account copies its name into the input, clears the password and resets the
        /// selection to -1, as ToLoginView does.
        /// </summary>
        private void OnChanged(EventContext context)
        {
            string tempUserName = base.container.m_userCombox.value;
            base.container.m_inputUserNameTxt.asTextInput.text = tempUserName;
            base.container.m_versionsTxt.text = Main.ProjectConfig.AppVersionName;
            string tempPassWord = "";
            base.container.m_inputPassWorldTxt.asTextInput.text = tempPassWord;
            base.container.m_userCombox.selectedIndex = -1;
        }

        private void OpenForgetPassword()
        {
            Mvc.Open(MessagePopupView.Name, "此功能暂未开放");
        }

        private void InputUserName(EventContext context)
        {
            // Focusing the username input drops any combo selection so it no longer matches typed
            // text.
            base.container.m_userCombox.selectedIndex = -1;
        }

        private void LoginRequest(EventContext context)
        {
            this.userTest = base.container.m_inputUserNameTxt.asTextInput.text;
            this.passWordTest = base.container.m_inputPassWorldTxt.asTextInput.text;
            // Only the lower bound of 6 characters is checked. The username is checked first, so
            // at most one popup appears per click.
            if (this.userTest.Length < 6)
            {
                Mvc.Open(MessagePopupView.Name, "请输入6-11位的用户名。");
            }
            else if (this.passWordTest.Length < 6)
            {
                Mvc.Open(MessagePopupView.Name, "请输入6-12位密码。");
            }
            else
            {
                // The server's raw JSON reply is delivered to GetResponse.
                Http.Login(Main.ProjectConfig.ServerUrl + "login/login", userTest, passWordTest, new Action<string>(this.GetResponse));
            }
        }

        private void GetResponse(string json)
        {
            Debug.Log("登录返回数据:" + json);
            HttpResponse<LoginHttpData> response = JsonMapper.ToObject<HttpResponse<LoginHttpData>>(json);
            if (response == null)
            {
                Mvc.Open(MessagePopupView.Name, "请求http失败");
            }
            else if (response.code == 10018 && GameConfig.isScreenTime)
            {
                // Code 10018 gets this dedicated view only while GameConfig.isScreenTime is set.
                // Otherwise it falls through to the generic branch and shows response.error.
                Mvc.Open(ScreenTimeTIpsView.Name, "根据国家规定，未成年人用户仅可周五、周六、周日和法定节假日每日20时至21时体验游戏，请合理安排游戏时间.");
            }
            else if (response.code != 0)
            {
                Mvc.Open(MessagePopupView.Name, response.error);
            }
            else
            {
                // The login data is stored on the Session singleton first, because the server-list
                // request below reads loginHttpData.token from it.
                Session.GetInstance().loginHttpData = response.data;
                Session.GetInstance().loginServerData = response.data.server;
                Mvc.Open(MessagePopupView.Name, "登录成功");
                PlayerPrefs.SetString("lastTimeUserName", this.userTest);
                // An empty string means this username has not been recorded yet. Example: with a
                // stored count of 2, the count becomes 3 and the name is written under "user2".
                // Re-reading the count picks up accounts added since construction. The in-memory
                // users and the combo box are not changed here.
                if (PlayerPrefs.GetString(this.userTest) == "")
                {
                    this._userNameCount = PlayerPrefs.GetInt("_userNameCount");
                    PlayerPrefs.SetInt("_userNameCount", ++this._userNameCount);
                    PlayerPrefs.SetString("user" + (this._userNameCount - 1), this.userTest);
                    // Marks the account as known; the password is not kept on the device.
                    PlayerPrefs.SetString(this.userTest, "1");
                }
                DB.MainDB.userName = this.userTest;
                DB.MainDB.passWord = this.passWordTest;
                // The server list is requested only when no areas are cached; otherwise this
                // method ends without opening any further view.
                if ((Session.GetInstance().areaDic == null) || (Session.GetInstance().areaDic.Count == 0))
                {
                    Http.Login(Main.ProjectConfig.ServerUrl + "server/server", Session.GetInstance().loginHttpData.token, new Action<string>(this.GetServerListesponse));
                }
            }
        }

        private void GetServerListesponse(string json)
        {
            Debug.Log(json);
            HttpResponse<ServerListHttpData> response = JsonMapper.ToObject<HttpResponse<ServerListHttpData>>(json);
            if (response == null)
            {
                Mvc.Open(MessagePopupView.Name, "请求服务器列表失败");
            }
            else
            {
                // areaList is replaced only on code 0. ServerAffirmView still opens after an error
                // popup.
                if (response.code == 0)
                {
                    Session.GetInstance().areaList = response.data.areas;
                }
                else
                {
                    Mvc.Open(MessagePopupView.Name, response.error);
                }
                Mvc.Open(ServerAffirmView.Name, null);
                // Reads the user info stored by GetResponse. Users under 18 get an extra hint view
                // only while GameConfig.isScreenTime is set.
                if (Session.GetInstance().loginHttpData.userInfo.age < 18)
                {
                    if (GameConfig.isScreenTime)
                    {
                        Mvc.Open(Script.game.module.register.NonageHint2View.Name, null);
                    }
                }
            }
        }

        private void IsAutoLogin(EventContext context)
        {
            // Stores the toggle state as 1 or 0 under "isAutoLogin". Nothing in this class reads
            // it back.
            if (context.sender.asButton.selected)
            {
                PlayerPrefs.SetInt("isAutoLogin", 1);
            }
            else
            {
                PlayerPrefs.SetInt("isAutoLogin", 0);
            }
        }

        private void OpenUserResgisterView()
        {
            Mvc.Open(UserRegisterView.Name, null);
        }

        private void GetUserInfo()
        {
            // Walks from the highest slot down, so users receives the most recently saved account
            // first. Because GetResponse records each username only once, the passWords keys stay
            // distinct.
            for (int i = this._userNameCount - 1; i >= 0; i--)
            {
                string key = PlayerPrefs.GetString("user" + i);
                this.users.Add("user" + i, key);
                string str2 = PlayerPrefs.GetString(key);
                this.passWords.Add(key, str2);
            }
        }
    }
}
