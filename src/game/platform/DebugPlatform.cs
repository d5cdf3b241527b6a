/*
 * Lets the game run without an SDK. It gives the device a random numeric id and reports init
 * complete at once. Login shows the login window prefilled with the last saved user name, then
 * waits for the login-complete event to open the server selection view.
 */
namespace game.platform {
    using System;
    using System.Text;
    using com.fentavan.platform;
    using UnityEngine;
    using game.module.register;
    using com.fentavan.mvc;

    public class DebugPlatform : BasePlatform {
        [XLua.Hotfix]
        public DebugPlatform() {
            // The upper bound is exclusive, so the id is a number from 10000 to 99999999.
            this.platformModel.device = UnityEngine.Random.Range(10000, 100000000).ToString();
        }

        [XLua.Hotfix]
        public override void OnInit() {
            this.platformBridge.InitComplete();
        }

        [XLua.Hotfix]
        public override void Login()
        {
            // PlayerPrefs returns an empty string when no user name has been saved.
            var _userName = UnityEngine.PlayerPrefs.GetString("lastTimeUserName");
            // The password is not kept on the device, so it starts empty and is typed again.
            var _passWord = "";
            var text = new UserText
            {
                _userName = _userName,
                _passWord = _passWord
            };
            UIConst.LoginWindow.Show(text);
            this.platformModel.type = 0;
            Mvc.Once(NC.Platform_Login_Complete, new ListenerMvcEvent(this.PlatformLoginComplete));
        }

        [XLua.Hotfix]
        private void PlatformLoginComplete(object data) {
            Mvc.Open(ServerAffirmView.Name);
        }
    }
}
