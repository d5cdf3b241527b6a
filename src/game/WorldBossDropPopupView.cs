/*
 * Shows a world boss's drop rewards in a popup. OnOpen expects a WorldMapBean as its parameter. It
 * fills in the boss name from the NPC army table by BOSS_id, then sizes a virtual list to the
 * bean's BossRewards. The list calls RewardRender to fill each bound row, which looks up the
 * reward's item config. Both close buttons close the view.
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
using game.ui.WorldBoss;
#endregion

namespace game
{
	/// <summary>
	/// 世界BOSS掉落展示界面
	/// </summary>
	public class WorldBossDropPopupView : FairyBaseView<UI_WorldBossDropPopupView, object, object>
	{
		/// <summary>
		/// Full type name, used as the key when this view is opened or closed by name.
		/// </summary>
		public readonly static string Name = typeof(WorldBossDropPopupView).FullName;

		/// <summary>
		/// Assigned in OnOpen and read by every RewardRender call, so it must be set before
		/// InitList sets numItems.
		/// </summary>
		private WorldMapBean worldBossMapData; // 世界BOSS相关配置表数据

		#region Init

		public WorldBossDropPopupView() : base()
		{
			resPath = "ui/WorldBoss";
			layer = MvcConst.Windows_Layer;
			lv = MvcConst.View_Lv_2;
		}

		public override void Init()
		{
			InitContainer(UI_WorldBossDropPopupView.CreateInstance());
			showBgMask(0.8f, 0, 0, 750, 1334);
		}

		public override void OnOpen(object param)
		{
			// The cast throws if param is some other type. A null param passes the cast but makes
			// the next line throw.
			worldBossMapData = (WorldMapBean) param;
			var npcArmyData = TableManager.GetNpcArmyData(worldBossMapData.BOSS_id);
			container.m_bossName.text = npcArmyData.name;

			InitList();
			OnClick(container.m_closeBtn.onClick, OnClickCloseBtn); // 关闭
			OnClick(container.m_closeBtn2.onClick, OnClickCloseBtn); // 关闭
		}

		/// <summary>
		/// 初始化掉落展示列表
		/// </summary>
		void InitList()
		{
			container.m_dropRewardList.itemRenderer = RewardRender;
			// In virtual mode only visible cells exist and they are reused. RewardRender receives
			// the reward index for each bound cell, e.g. 3 rewards give indices 0, 1 and 2.
			container.m_dropRewardList.SetVirtual();
			container.m_dropRewardList.numItems = worldBossMapData.BossRewards.Count;
		}

		private void RewardRender(int index, GObject item)
		{
			WorldMapBossRewardsBean dropCfg = worldBossMapData.BossRewards[index];
			UI_AwardItem ui = FairyILRObject.Cast<UI_AwardItem>(item);
			// The reward cell is display only and does not react to touches.
			ui.touchable = false;
			
			ItemBean cfg = TableManager.GetItemData(dropCfg.tid);
			// Item types other than these three leave the cell's children unchanged.
			if (cfg.type == 5 || cfg.type == 1 || cfg.type == 2) // 装备或道具或材料
			{
				ui.m_hero.visible = false;
				ui.m_item.visible = true;
				ui.m_equip.visible = false;
				UICommonUtils.SetPropsIcon(ui.m_item, cfg.id, dropCfg.nummax);
				// The count label is re-centred over the icon mask. Its text is then set to the
				// item name after SetPropsIcon runs, so the name is what the label ends up
				// showing.
				ui.m_item.m_itemNum.pivotAsAnchor = true;
				ui.m_item.m_itemNum.pivot = new Vector2(0.5f, 0.5f);
				ui.m_item.m_itemNum.align = AlignType.Center;
				ui.m_item.m_itemNum.position = ui.m_item.m_mask.position;
				ui.m_item.m_itemNum.text = cfg.name;
			}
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
