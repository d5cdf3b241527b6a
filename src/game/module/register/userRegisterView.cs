/*
 * Runs the account registration screen: it validates the typed name and password, sends them to
 * the server's register endpoint, and handles the JSON reply. Register stores the entered values
 * in fields because the callback GetResponse2 receives only the response text. On success it
 * records new names in PlayerPrefs under a running counter, broadcasts the new user, and may open
 * the real-name screen. The close button returns to the login view.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using game.fairy;
using LitJson;
using Script.game.httpProtocol;
using Script.game.module.register;
using FairyGUI;
using game.ui.Register;
using UnityEngine;

namespace game.module.register
{
    public class UserRegisterView : FairyBaseView<UI_UserRegisterView, object, object>
    {
        public static readonly string Name = typeof(UserRegisterView).FullName;

        private RegisterResponse _registerResponse;
        private Dictionary<int, string> responseDic = new Dictionary<int, string>();

        int _userNameCount;
        public UserRegisterView()
        {
            // Loads the saved count of names stored on this device; PlayerPrefs gives 0 if the key
            // was never set.
            _userNameCount = PlayerPrefs.GetInt("_userNameCount");
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            RegisterBinder.BindAll();
            InitContainer(UI_UserRegisterView.CreateInstance());
            BtnOnClick();
            showBgMask(0.8f,0,0,750,1334);
            InitDic();
        }

        void BtnOnClick()
        {
            container.m_mobileRegisterText.onClick.Add(OpenMobileRegister);
            container.m_closeBtn.onClick.Add(CloseView);
            container.m_signInBtn.onClick.Add(Register);
        }

        /// <summary>
        /// Closes this view first, then opens the login view in its place.
        /// </summary>
        void CloseView(EventContext context)
        {
            Close();
            Mvc.Open(LogInView.Name, null);
        }
        string userName;
        string passWord;
        string passWord1;

        /// <summary>
        /// Checks run in order and the first failure shows a popup and stops. Names shorter than
        /// six characters fail, then mismatched passwords, then passwords shorter than six, then
        /// names flagged by GetMaskWord.
        /// </summary>
        void Register()
        {
            userName = container.m_userName.asTextInput.text;
            
            passWord = container.m_passwordText.asTextInput.text;
            passWord1 = container.m_passwordAffirm.asTextInput.text;
            if (userName.Length < 6)
            {
                Mvc.Open(MessagePopupView.Name, "请输入6-11位的用户名。");
                return;
                
            }
            else if (passWord != passWord1)
            {
                Mvc.Open(MessagePopupView.Name,"两次密码不一致！");
                return;
            }
            else if (passWord.Length < 6)
            {
                Mvc.Open(MessagePopupView.Name,"请输入6-12位密码。");
                return;
            }
            else if (UICommonUtils.GetMaskWord(userName) != "")
            {
                // A non-empty result from GetMaskWord is shown as the message text.
                Mvc.Open(MessagePopupView.Name, UICommonUtils.GetMaskWord(userName));
                return;
            }
            // Sends the name and password to the server's register/register path; GetResponse2
            // handles the reply.
            Http.Login(Main.ProjectConfig.ServerUrl + "register/register" ,userName,passWord, GetResponse2);
        }

        void GetResponse2(string json)
        {
            GameLog.WenDebug("注册返回："+json);
            _registerResponse =
                JsonMapper.ToObject<RegisterResponse>(json);
            // A code of 0 means success; any other code shows the server's error text instead.
            if (_registerResponse.code == 0)
            {
                UserText tempUser = new UserText
                {
                    _userName = userName,
                    _passWord = passWord,
                    account = _registerResponse.data.account
                };
                // Only names not already recorded are added, so registering a known name again
                // does not grow the list.
                if (PlayerPrefs.GetString(userName) == "")
                {
                    // Re-reads the counter so a count changed since the constructor ran is used.
                    // For example, a count of 2 becomes 3 and the name is stored under "user2".
                    _userNameCount = PlayerPrefs.GetInt("_userNameCount");
                    PlayerPrefs.SetInt("_userNameCount", ++_userNameCount);
                    PlayerPrefs.SetString("user" + (_userNameCount-1),userName);
                    // Marks the account as known; the password is not kept on the device.
                    PlayerPrefs.SetString(userName, "1");
                }
                // Notifies other listeners of the new user before this view closes.
                Mvc.Send(NC.User_Register,tempUser);
                Mvc.Open(MessagePopupView.Name, "注册成功");
                //打开实名信息界面
                if (GameConfig.isScreenTime)
                {
                    // The real-name screen opens only when GameConfig.isScreenTime is true.
                    Mvc.Open(RealNameView.Name, tempUser);
                }
                Close();
            }
            else
            {
                Mvc.Open(MessagePopupView.Name,_registerResponse.error);
            }
        }

        void OpenMobileRegister()
        {
            Mvc.Open(MessagePopupView.Name, "手机号注册未开放！");
        }

        /// <summary>
        /// Maps server response codes to messages. Dictionary.Add throws on a repeated key, so a
        /// second call would throw.
        /// </summary>
        void InitDic()
        {
            responseDic.Add(0,"成功");
            responseDic.Add(10000,"账号或密码不符合要求");
            responseDic.Add(10001,"账号已存在");
            responseDic.Add(10002,"注册失败");
            responseDic.Add(10003,"账号不可用");
            responseDic.Add(10005,"账号或密码错误");
            responseDic.Add(10006,"登录失效");
            responseDic.Add(10007,"请选择登录服务区ID");
        }
    }
}
