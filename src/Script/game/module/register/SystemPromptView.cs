/*
 * Prompt shown on the guide-show layer. The opener supplies the message and the confirm action
 * through SystemHintData. OnOpen stores the callback and writes the text. The confirm button runs
 * that callback and does not close the view, so closing is left to the callback.
 */
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.ui.Register;
using com.fentavan.manager;
using System;
using UnityEngine;
namespace Script.game.module.register
{
    public class SystemPromptView : FairyBaseView<UI_SystemPromptView, object, object>
    {
	    public static readonly string Name = typeof(SystemPromptView).FullName;


		public SystemPromptView()
		{
			resPath = "ui/Register";
			layer = com.fentavan.mvc.MvcConst.GuideShowLayer;
			lv = com.fentavan.mvc.MvcConst.View_Lv_3;
        }


        public override void Init()
        {
            RegisterBinder.BindAll();
            InitContainer(UI_SystemPromptView.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_confirmCheckInBtn.onClick.Add(OnClickConfirmBtn);
		}

        private void OnClickConfirmBtn(EventContext context)
        {
            // Runs whatever callback the last OnOpen stored.
            this.callBack();
        }

		/// <summary>
		/// Assigned in OnOpen only when a SystemHintData is passed.
		/// </summary>
		private Action callBack;

		public override void OnOpen(object param)
        {
			if(!GameConfig.isScreenTime)
			{
				Close();
			}
			if (param != null)
			{
				var data = (SystemHintData)param;
				this.callBack = data.callBack;
				var context = data.context;
				container.m_context.text = context;
			}
		}
    }

	/// <summary>
	/// Payload for SystemPromptView. context is the message text, and callBack runs when confirm is
	/// clicked.
	/// </summary>
	public class SystemHintData
	{
		public string context;
		public Action callBack;
	}
}
