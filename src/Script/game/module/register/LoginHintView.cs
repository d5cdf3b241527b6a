/*
 * Top-layer register hint whose only control is a close button. OnOpen closes it at once unless
 * GameConfig.isScreenTime is true, so it stays visible only while that flag holds.
 */
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.tab;
using game.ui.Register;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.manager;
using UnityEngine;
using Object = UnityEngine.Object;

	namespace Script.game.module.register
	{
			public class LoginHintView : FairyBaseView<UI_LoginHintView, object, object>
	    {

		public LoginHintView()
		{
			
			layer = MvcConst.Top_Layer;
			lv = MvcConst.View_Lv_3;
		}

		public override void Init()
		{
			RegisterBinder.BindAll();
			InitContainer(UI_LoginHintView.CreateInstance());

		    // Close is attached directly as the click handler, so the button only dismisses the
		    // view.
		    container.m_closeBtn.onClick.Add(Close);

		}

		public static readonly string Name = typeof(LoginHintView).FullName;


		public override void OnOpen(object param)
		{
			if(!GameConfig.isScreenTime)
			{
				Close();
			}
		}
	}
	}
