/*
 * Real-name verification form. OnOpen stores the UserText passed in, and its _userName is later
 * sent with the request. On confirm the view requires an 18-character ID number, then posts the
 * account name, the entered name and the ID number to the login server's identityAuth endpoint.
 * GetResponse parses the reply as a RealNameResponse. It closes the view on success, or shows the
 * server's error in a message popup.
 */
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.module.register;
using game.ui.Register;
using com.fentavan;
using com.fentavan.manager;
using com.fentavan.mvc;
using LitJson;
using Script.game.httpProtocol;
using UnityEngine;

namespace Script.game.module.register
{
    public class RealNameView : FairyBaseView<UI_RealNameView,object,object>
    {
	    public static readonly string Name = typeof(RealNameView).FullName;
		/// <summary>
		/// Set only by OnOpen, and only when a parameter is given. OnClickConfirmBtn reads its
		/// _userName.
		/// </summary>
		private UserText userData;

		public RealNameView()
		{
			resPath = "ui/Register";
			layer = MvcConst.Top_Layer;
			lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            RegisterBinder.BindAll();
            InitContainer(UI_RealNameView.CreateInstance());
            container.m_confirmCheckInBtn.onClick.Add(OnClickConfirmBtn);
            container.m_backText.onClick.Add(OnClickBackText);
        }

        private void OnClickBackText(EventContext context)
        {
            Close();
        }

        private void OnClickConfirmBtn(EventContext context)
        {
            var userName = container.m_inputNameTxt.text;
            var cardID = container.m_inputIdCardText.text;
            // Only the length is checked, so any 18-character string goes on to the request.
            if (cardID.Length != 18)
            {
                Mvc.Open(MessagePopupView.Name, "请输入正确的身份证。");
                return;
            }
                string url = GameConfig.Channel.Login_Server + "identityAuth/identityAuth";
                Http.Login(url, userData._userName, userName, cardID, GetResponse);

        }

        private void GetResponse(string obj)
        {
            GameLog.DalrovioDebug("实名返回：" + obj);
            var response = JsonMapper.ToObject<RealNameResponse>(obj);
            // A code of 0 means success. Any other code keeps the form open so the player can
            // retry.
            if (response.code == 0)
            {
                Close();
            }
            else
            {
                Mvc.Open(MessagePopupView.Name, response.error);
            }
        }

        public override void OnOpen(object param)
		{
			if(!GameConfig.isScreenTime)
			{
				Close();
			}

            if (param != null)
            {
                this.userData = (UserText)param;
            }
		}
	}
}
