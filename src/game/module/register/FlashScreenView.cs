/*
 * Shows the register screen's splash state. Init binds the package, builds the container, fills a
 * table from server result codes to display messages and then picks the splash path. With the
 * stored auto-login flag at 1 and at least one saved user name it only writes a debug log.
 * Otherwise, when GameConfig.isScreenTime is true, it opens LoginHintView.
 */
#region

using com.fentavan.mvc;
using System.Collections.Generic;
using FairyGUI;
using game.fairy;
using UnityEngine;
using game.httpProtocol.Login;
using game.ui.Register;
using Script.game.module.register;
#endregion

namespace game.module.register {
    public class FlashScreenView : FairyBaseView<UI_RegisterMainView, object, object> {
        public static readonly string Name = typeof(FlashScreenView).FullName;

        private int autoRegister;

        private HttpLoginResponse _loginResponse;
        private Dictionary<string, string> users = new Dictionary<string, string>();
        private Dictionary<string, string> passWords = new Dictionary<string, string>();
        private Dictionary<string, string> responseDic = new Dictionary<string, string>();

        /// <summary>
        /// Both preferences are read once, when the view object is constructed, and
        /// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install never takes the
        /// auto-login branch.
        /// </summary>
        private int isAutoLogin = PlayerPrefs.GetInt("isAutoLogin");
        private int _userNameCount = PlayerPrefs.GetInt("_userNameCount");
        
        public FlashScreenView() {
            resPath = "ui/Register";
            layer = MvcConst.Top_Layer;
        }

        public override void Init() {
            RegisterBinder.BindAll();
            InitContainer(UI_RegisterMainView.CreateInstance());
            BtnOnCilck();
            InitDic();
            ToSplashScreen();
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so this must run only once per instance, as
        /// Init does.
        /// </summary>
        private void InitDic() {
            responseDic.Add("0", "成功。");
            responseDic.Add("8001", "鉴权错误。");
            responseDic.Add("8002", "参数错误。");
            responseDic.Add("8003", "用户已存在。");
            responseDic.Add("8004", "token已失效。");
            responseDic.Add("8005", "token已到期。");
            responseDic.Add("8006", "密保问题或答案错误。");
            responseDic.Add("8007", "验证码发生错误。");
            responseDic.Add("8011", "您的访问速度过快。");
            responseDic.Add("8012", "系统异常。");
            responseDic.Add("8015", "appId不能为空。");
        }

        private void BtnOnCilck() { }

        private void ToSplashScreen() {
            container.m_selectIndex.selectedIndex = 1;
            GameLog.WenDebug("Session.GetInstance().isDebug：" + Session.GetInstance().isDebug);
            // Both conditions must hold: the auto-login flag with no saved user names falls
            // through to the screen-time check.
            if (isAutoLogin == 1 && _userNameCount >= 1) {
                GameLog.WenDebug("自动登录");
            }
            else if(GameConfig.isScreenTime){
                Mvc.Open(LoginHintView.Name);
            }
        }

        private void TipsShow(EventContext context) {
            Mvc.Open(MessagePopupView.Name, "功能暂未开放");
        }
    }
}
