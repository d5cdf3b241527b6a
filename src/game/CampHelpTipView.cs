/*
 * Builds a tip popup for one camp's bonus tiers. OnOpen reads the Arg passed in, fills one list
 * row per bonus tier with its attribute text, hero count and icon, and highlights the active tier.
 * It then widens every row and the list to fit the widest text. Clicking anywhere on the popup
 * closes it.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using DG.Tweening;
using com.fentavan.mvc;
using game.fairy;
using game.protocol;
using game.ui;
using game.ui.CampHelpTip;


namespace game
{
	public class CampHelpTipView : FairyBaseView<UI_CampHelpTipView, object, object>
	{
		public static readonly string Name = typeof(CampHelpTipView).FullName;
		
		public CampHelpTipView()
		{
			resPath  = "ui/CampHelpTip";
			lv       = MvcConst.View_Lv_2;
			layer    = MvcConst.Windows_Layer;
		}

		public override void Init()
		{
			// Binding must run before CreateInstance so the generated UI classes resolve to their
			// typed wrappers.
			CampHelpTipBinder.BindAll();
			InitContainer(UI_CampHelpTipView.CreateInstance());
		}

		private Arg arg;
		
		/// <summary>
		/// 打开界面时调用
		/// </summary>
		public override void OnOpen(object param)
		{
			arg = (Arg)param;

			OnClick(container.onClick, OnClickContainer);

			var campTab = TableManager.GetCampData(arg.campTid);
			var oriSize = container.m_list.size;

			// With no camp table entry the controller shows page 0 and the list is left unfilled;
			// otherwise page index+1 is selected.
			if (null == campTab)
			{
				container.m_clickIndex.selectedIndex = 0;
				return;
			}
			
			container.m_clickIndex.selectedIndex = arg.index + 1;
			
			// arg.camp must contain campTid, since the dictionary indexer throws on a missing key.
			var campLevel  = arg.camp[arg.campTid];
			var campBonus  = DB.BattleArrayDB.GetCampBonusCfgs(arg.campTid);
			var activeIdx  = DB.BattleArrayDB.GetActiveCampIndex(campBonus, campLevel);
			
			container.m_list.numItems = campBonus.Count;
            // The loop walks the list's children but indexes campBonus with the same i, so it
            // relies on the child count matching campBonus.Count.
            for(int i = 0; i < container.m_list.numChildren; i++)
            {
            	var uiItem = FairyILRObject.Cast<UI_Item>(container.m_list.GetChildAt(i));
            	var cb     = campBonus[i];
            	
            	uiItem.m_content.text = "";
            	
            	for(int j = 0; j < cb.attribute.Count; j++)
            	{
            		var attribBean = cb.attribute[j];
            		var attr       = TableManager.GetAttrData(attribBean.attribute);
	                if(j > 0)
	                	uiItem.m_content.text += ", ";
	                // P0 formats the value as a whole-number percentage, so a num of 0.15 shows as
	                // 15 with a percent sign.
	                uiItem.m_content.text += attr.unit == "%"
		                ? $"{attr.name}+{attribBean.num:P0}"
		                : $"{attr.name}+{attribBean.num}";
	                uiItem.m_count.text    = cb.camphero.ToString();
	                uiItem.m_select.visible = i == activeIdx;
	                uiItem.m_icon.url      = UICommonUtils.GetCampIconUrl(arg.campTid);
            	}
	            if (i == activeIdx)
	            {
		            uiItem.m_mask.visible = false;
		            uiItem.m_content.text = $"[color=#23D13F]{uiItem.m_content.text}[/color]";
	            }
	            else
	            {
		            uiItem.m_mask.visible = true;
	            }
	            
	            // The width tracks the right edge of the widest text: for a list 300 wide and
	            // content at x 20 that is 350 wide, oriSize.x becomes 370.
	            oriSize.x = Mathf.Max(oriSize.x, uiItem.m_content.x + uiItem.m_content.size.x);
            }

            for (int i = 0; i < container.m_list.numChildren; i++)
            {
	            var uiItem = FairyILRObject.Cast<UI_Item>(container.m_list.GetChildAt(i));
	            
	            uiItem.size = new Vector2(oriSize.x, uiItem.size.y);
            }

			container.m_list.size = oriSize;
		}

		private void OnClickContainer(EventContext context)
		{
			Close();
		}

		public class Arg
		{
			public int                  index;
			public int                  campTid;
			public Dictionary<int, int> camp;
		}
	}
}
