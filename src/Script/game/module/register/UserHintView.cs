/*
 * User-consent popup on the top layer, with agreement and privacy-policy links plus accept and
 * decline buttons. Init attaches three buttons to each link handler, so every copy of a link
 * behaves the same. Accepting closes the view and broadcasts NC.UserHint_Refresh through Mvc.Send
 * for other listeners. Declining calls Application.Quit.
 */
using System;
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.tab;
using game.ui.Register;
using Newtonsoft.Json;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.manager;
using com.fentavan.net;
using game.protocol;
using LitJson;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.Networking;
using UnityQuickSheet;
using Newtonsoft.Json.Linq;
using game.httpProtocol;
using com.fentavan.utils;
using FairyGUI.AS;

namespace Script.game.module.register
{
    public class UserHintView : FairyBaseView<UI_UserHintView, object, object>
	{
		public static readonly string Name = typeof(UserHintView).FullName;


		public UserHintView()
		{
			resPath = "ui/Register";
			layer = com.fentavan.mvc.MvcConst.Top_Layer;
			lv = com.fentavan.mvc.MvcConst.View_Lv_2;
        }
		public override void Init()
        {
			RegisterBinder.BindAll();
			this.InitContainer(UI_UserHintView.CreateInstance());

			showBgMask(0.8f,0,0,750,1334);
            // Three copies of the agreement link share one handler, so they cannot behave
            // differently.
            container.m_serverAgreementBtn0.onClick.Add(OpenServerAgreementView);
            container.m_serverAgreementBtn1.onClick.Add(OpenServerAgreementView);
            container.m_serverAgreementBtn2.onClick.Add(OpenServerAgreementView);

            // The three privacy-policy buttons likewise share a single handler.
            container.m_privacyPolicyBtn0.onClick.Add(OpenPrivacyPolicyView);
            container.m_privacyPolicyBtn1.onClick.Add(OpenPrivacyPolicyView);
            container.m_privacyPolicyBtn2.onClick.Add(OpenPrivacyPolicyView);

            container.m_yesBtn.onClick.Add(OnClickYesBtn);
            container.m_noBtn.onClick.Add(OnClickNoBtn);
            
        }

        private void OnClickNoBtn(EventContext context)
        {
            	
            // Application.Quit is ignored in the Unity editor, and this handler does not close the
            // popup, so there it stays open.
            Application.Quit();
        }

        private void OnClickYesBtn(EventContext context)
        {
            // The view is closed before the refresh notification is sent.
            Close();
            Mvc.Send(NC.UserHint_Refresh);
        }

        private void OpenPrivacyPolicyView(EventContext context)
        {
        }

        private void OpenServerAgreementView(EventContext context)
        {
        }


    }
}
