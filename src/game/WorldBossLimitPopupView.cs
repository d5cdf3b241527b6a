/*
 * Shows the nobility level needed for a world boss privilege. OnOpen converts its parameter to an
 * int type and asks GetNobilityName for the first Nobility table entry that grants the matching
 * privilege. When a name is found, it is written into the prompt text. One button closes the
 * popup; the other calls ViewControlUtils.OpenView with 6 and this view's Name.
 */
#region Using Declarations
using System;
using System.Linq;
using UnityEngine;
using game.fairy;
using com.fentavan.mvc;
using game.proto;
using game.tab;
using game.protocol;
using game.ui.Common;
using FairyGUI;
using System.Collections.Generic;
#endregion

namespace game
{
	/// <summary>
	/// 世界BOSS准入条件弹窗
	/// </summary>
	public class WorldBossLimitPopupView : FairyBaseView<game.ui.WorldBoss.UI_WorldBossLimitPopupView, object, object>
	{
		public readonly static string Name = typeof(WorldBossLimitPopupView).FullName;

		#region Init

		public WorldBossLimitPopupView() : base()
		{
			resPath = "ui/WorldBoss";
			layer = MvcConst.Windows_Layer;
			lv = MvcConst.View_Lv_2;
		}

		public override void Init()
		{
			InitContainer(game.ui.WorldBoss.UI_WorldBossLimitPopupView.CreateInstance());
			showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
		}

		public override void OnOpen(object param)
		{
			// Convert.ToInt32 accepts a boxed number or a numeric string. A null param gives 0,
			// which matches no case, so the prompt text is left untouched.
			int type = Convert.ToInt32(param);
			string nobilityName = "";
			// An empty result, from an unknown type or no qualifying entry, skips the text update.
			if (GetNobilityName(type) != "")
			{
				nobilityName = GetNobilityName(type);
				// The [color] tags are UBB markup that the FairyGUI text field renders,
				// highlighting the nobility name.
				container.m_context.text = "需要达到[color=#720F0F]" + nobilityName + "[/color]时代，可激活托管特权。";
			}
			OnClick(container.m_closeBtn.onClick, OnClickCloseBtn); // 关闭
			OnClick(container.m_upPeerageBtn.onClick, OpenNobilityView); // 前往勋爵
		}

		#endregion

		#region 协议相关，用于请求和接收数据

		#endregion

		#region 按钮点击事件
		/// <summary>
		/// 打开权限界面
		/// </summary>
		/// <param name="context"></param>
		private void OpenNobilityView(EventContext context)
		{
			ViewControlUtils.OpenView(6, Name);
		}
		
		private void OnClickCloseBtn(EventContext context)
		{
			Close();
		}

		/// <summary>
		/// 获取数值相对应的名称
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private string GetNobilityName(int type)
		{
			// Entries are checked in the order the table's Keys enumerate, so "first qualifying
			// entry" depends on that order.
			var table = TableManager.GetTable<NobilityBean>("Nobility");
			string nobilityName = "";
			List<int> nameList = table.Keys.ToList();
			switch (type)
			{
				// Types 1, 3 and 4 share one rule: the first entry whose first trusteeship element
				// has num1 above zero. Every entry reached must have at least one trusteeship
				// element, or indexing throws.
				case 1: 
				case 3: 
				case 4:
					for (int i = 0; i < nameList.Count; i++)
					{
						if (table[nameList[i]].trusteeship[0].num1 > 0)
						{
							nobilityName = table[nameList[i]].nobility_name;
							break;
						}
					}
					break;
				// Type 2 instead takes the first entry whose first maptrans element has a nonzero
				// num2, so negative values also qualify.
				case 2:
					for (int i = 0; i < nameList.Count; i++)
					{
						if (table[nameList[i]].maptrans[0].num2 != 0)
						{
							nobilityName = table[nameList[i]].nobility_name;
							break;
						}
					}
					break;
			}
			return nobilityName;
		}
		#endregion
	}
}
