/*
 * Top-layer notice popup whose title and body are supplied when it opens. Init builds the
 * container and wires the close button. OnOpen closes the view when GameConfig.isScreenTime is
 * false, then casts its parameter to LoginTipsArg and copies titile into the title label and
 * content into the nested notice text.
 */
using FairyGUI;
using FairyGUI.AS;
using game;
using game.constant;
using game.fairy;
using game.tab;
using game.ui.Register;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.net;
using com.fentavan.net.socket;
using com.fentavan.manager;
using game.protocol;
using Newtonsoft.Json;
using UnityEngine;
using Object = UnityEngine.Object;
using com.fentavan.utils;

	namespace Script.game.module.register
	{
			public class LoginTipsView : FairyBaseView<UI_LoginTipsView, object, object>
	    {

		public LoginTipsView()
		{
			resPath = "ui/Register";
			layer = MvcConst.Top_Layer;
			lv = MvcConst.View_Lv_3;
		}

		public override void Init()
		{
			RegisterBinder.BindAll();
			InitContainer(UI_LoginTipsView.CreateInstance());

		    container.m_closeBtn.onClick.Add(Close);

		}

		public static readonly string Name = typeof(LoginTipsView).FullName;


		public override void OnOpen(object param)
		{
			if(!GameConfig.isScreenTime)
			{
				Close();
			}
			// The parameter must be a LoginTipsArg. The content goes into the text field of the
			// content sub-component.
			LoginTipsArg args = (LoginTipsArg)param;

			container.m_content.m_noticeText.text = args.content;
			container.m_title.text = args.titile;
		}
	}
	}
