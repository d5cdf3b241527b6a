/*
 * Shows a notice on the top layer whose text is the open parameter's ToString. Both the close and
 * the confirm buttons are routed to the same CloseGame handler.
 */
using game.fairy;
using game.ui.Common;

namespace game
{
	/// <summary>
	/// 通用确认提示框
	/// </summary>
	public class DisabledPlayerTipsView : FairyBaseView<UI_DisabledPlayerTipsView, object, object>
	{
		public static readonly string Name = typeof(DisabledPlayerTipsView).FullName;
		public DisabledPlayerTipsView() : base()
		{
			layer = com.fentavan.mvc.MvcConst.Top_Layer;
			lv = com.fentavan.mvc.MvcConst.View_Lv_2;
		}

		public override void Init()
		{
			CommonBinder.BindAll();
			InitContainer(UI_DisabledPlayerTipsView.CreateInstance());
            showBgMask(0.8f,0,0, 750,1334);
        }

		public override void OnOpen(object param)
		{
            string a = param.ToString();
            container.m_contentText.text = a;
            // Both buttons are wired here in OnOpen rather than in Init, so they are bound again
            // on each open.
            OnClick(container.m_closeBtn.onClick, CloseGame);
            OnClick(container.m_sureBtn.onClick, CloseGame);
        }

        private void CloseGame(FairyGUI.EventContext context)
        {
        }
    }
}
