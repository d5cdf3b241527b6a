/*
 * Shows a "world boss not open" tip: OnOpen writes param.ToString() into the tip text, so callers
 * pass the message itself, and both close buttons close the popup.
 */
#region Using Declarations
using UnityEngine;
using game.fairy;
using com.fentavan.mvc;
using game.proto;
using game.tab;
using game.protocol;
using game.ui.Common;
using FairyGUI;
#endregion

namespace game
{
	/// <summary>
	/// 世界BOSS未开启提示弹窗
	/// </summary>
	public class WorldBossUnopenPopupView : FairyBaseView<game.ui.WorldBoss.UI_WorldBossUnopenPopupView, object, object>
	{
		public readonly static string Name = typeof(WorldBossUnopenPopupView).FullName;

		#region Init

		public WorldBossUnopenPopupView() : base()
		{
			resPath = "ui/WorldBoss";
			layer = MvcConst.Windows_Layer;
			lv = MvcConst.View_Lv_2;
		}

		public override void Init()
		{
			InitContainer(game.ui.WorldBoss.UI_WorldBossUnopenPopupView.CreateInstance());
			showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
		}

		public override void OnOpen(object param)
		{
			// A null param throws here, before the close buttons are wired.
			container.m_tipText.text = param.ToString();
			OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
			OnClick(container.m_closeBtn2.onClick, OnClickCloseBtn);
		}
		#endregion

		#region 协议相关，用于请求和接收数据

		#endregion

		#region 按钮点击事件
		
		private void OnClickCloseBtn(EventContext context)
		{
			Close();
		}
		#endregion
	}
}
