/*
 * Top-layer register hint with a background mask and a single confirm button that closes it.
 * OnOpen closes the view at once whenever GameConfig.isScreenTime is false.
 */
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.tab;
using game.ui.Register;
using com.fentavan;
using com.fentavan.mvc;
using UnityEngine;
	namespace Script.game.module.register
	{
			public class NonageHint2View : FairyBaseView<UI_NonageHint2View, object, object>
	    {
		public static readonly string Name = typeof(NonageHint2View).FullName;


		public NonageHint2View()
		{
			resPath = "ui/Register";
			layer = MvcConst.Top_Layer;
			lv = MvcConst.View_Lv_3;
		}

		public override void Init()
		{
			RegisterBinder.BindAll();
			InitContainer(UI_NonageHint2View.CreateInstance());
			showBgMask(0.8f, 0, 0, 750, 1334);
			container.m_confirmCheckInBtn.onClick.Add(OnClickConfirmBtn);
		}

		/// <summary>
		/// Confirming only dismisses the view. No other action or notification follows.
		/// </summary>
		private void OnClickConfirmBtn(EventContext context)
		{
			Close();
		}


		public override void OnOpen(object param)
		{
			if(!GameConfig.isScreenTime)
			{
				Close();
			}
		}
	}
	}
