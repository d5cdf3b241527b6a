/*
 * Shows a confirmation tip with a title and body text on the top layer. Init builds the UI from
 * the common package and wires the close button. Each OnOpen then casts its parameter to Arg and
 * copies both strings into the labels.
 */
using com.fentavan.mvc.module;
using game.fairy;
using game.ui.Common;
using game.ui.Tips;

namespace game
{
	/// <summary>
	/// 通用确认提示框
	/// </summary>
	public class CommonTipsView : FairyBaseView<UI_CommonTipsView, object, object>
	{
		public static readonly string Name = typeof (CommonTipsView).FullName;
		public class Arg
		{
			public string title;
			public string content;
		}
		private Arg arg;

		public CommonTipsView() : base()
		{
			layer = com.fentavan.mvc.MvcConst.Top_Layer;
			lv = com.fentavan.mvc.MvcConst.View_Lv_2;
		}

		public override void Init()
		{
			CommonBinder.BindAll();
			InitContainer(UI_CommonTipsView.CreateInstance());
            showBgMask(0.8f,0,0,750,1334);
			InitBtn();
		}

		private void InitBtn()
		{
			OnClick(container.m_closeBtn.onClick, CloseView);
		}

		void CloseView(FairyGUI.EventContext context)
		{
			Close();
		}

		override public void OnOpen(object param)
		{
			// Callers must pass an Arg. A null one gets past the cast but fails when InitTipsView
			// reads its fields.
			arg = (Arg) param;
			InitTipsView();
		}

		private void InitTipsView()
		{
			container.m_title.text = arg.title;
			container.m_content.m_content.text = arg.content;
		}
	}
}
