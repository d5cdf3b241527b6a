/*
 * Runs the auction house screen, which has three tabs picked by m_selectIndex: index 0 browses
 * public listings, 1 lists the player's own heroes and equipment for sale, and 2 shows the
 * player's current listings. OnOpen registers the socket response handlers and requests the
 * player's listings. RefreshMyShop stores that reply and then asks for the public list with the
 * current filter, whose reply RefreshBuyView sorts and binds to a virtual list. On the sell side,
 * picking a row stores the item in _canSellHero or _canSellEquip and sets a floor price in
 * _sellPrice. Every price edit is then clamped between that floor and 99999 before SellOnclick
 * sends the listing. A one-second loop timer re-binds the lists so the countdowns refresh, and
 * OnClose disposes the gestures and clears that timer.
 */
namespace game
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using com.fentavan.manager;
	using com.fentavan.mvc;
	using com.fentavan.net.socket;
	using FairyGUI;
	using game.constant;
	using game.fairy;
	using game.model;
	using game.proto;
	using game.protocol;
	using game.tab;
	using Script.core.u3d.tick;
	using Script.game.constant;
	using Script.game.module.tips;
	using UnityEngine;

	/// <summary>
	/// The two object type arguments are unused here. container is the UI_AuctionShopView instance
	/// that Init creates, and every handler reads and writes its controllers and lists.
	/// </summary>
	public class AuctionShopView : FairyBaseView<game.ui.Auction.UI_AuctionShopView, System.Object, System.Object>
	{
		/// <summary>
		/// Each duration button sends the consignment-time analytics event with its hour count (12,
		/// 24 or 48) plus a dot event. The duration actually sent with a listing is
		/// m_selecthour.selectedIndex + 1, read in SellOnclick.
		/// </summary>
		private void OnclickSelectHour2Btn(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_CS_TM", "拍卖行寄售时间", 48);
			DotManager.PlayerDot(DotConst.Consignment_for_48hoursBtn);
		}

		private void OpenSelectHour1Btn(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_CS_TM", "拍卖行寄售时间", 24);
			DotManager.PlayerDot(DotConst.Consignment_for_24hoursBtn);
		}

		private void OpenSelectHour0Btn(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_CS_TM", "拍卖行寄售时间", 12);
			DotManager.PlayerDot(DotConst.Consignment_for_12hoursBtn);
		}

		private void OpenSellEquipTypeBtn(EventContext context)
		{
			DotManager.PlayerDot(DotConst.auctionhouse_sell_equipBtn);
		}

		private void OpenSellHeroTypeBtn(EventContext context)
		{
			DotManager.PlayerDot(DotConst.auctionhouse_sell_deitiesBtn);
		}

		/// <summary>
		/// This key identifies the view to Mvc and to ViewControlUtils.ReturnView in CloseView.
		/// </summary>
		public static readonly string Name = typeof(AuctionShopView).FullName;

		string lastViewName = "";

		/// <summary>
		/// Stays null until the first S_PublicAuctionList reply arrives. RefreshBuyList checks for
		/// null before reading it.
		/// </summary>
		List<AuctionListStruct> _buyDataList;
		/// <summary>
		/// Set in ShowBuyEquipInfo before the AuctionInfo request and read back in
		/// ShowBuyEquipIsAuthenticate when the reply comes in, so it links a request to its
		/// response.
		/// </summary>
		int buyEquipTid;	//购买装备顺便需要查看的Tid
		/// <summary>
		/// Passed as the quality or wing level in the preview arguments built by
		/// ShowBuyEquipIsAuthenticate.
		/// </summary>
		int buyEquipQuality;

		/// <summary>
		/// Both lists are rebuilt from the DB by InitSellData. Their positions are the item indices
		/// the sell renderers use, and IndexOf in SelectFirstItem looks up the selected model in
		/// them.
		/// </summary>
		List<NewEquipModel> _canSellEqiupModels;
		List<HeroBagModel> _canSellHeroBagModels;
		/// <summary>
		/// The currently selected item for sale, or null when nothing is selected. The price
		/// buttons and SellOnclick show a popup and do nothing else while the tab's selection is
		/// null.
		/// </summary>
		NewEquipModel _canSellEquip;
		HeroBagModel _canSellHero;
		int _sellType;
		/// <summary>
		/// The floor price of the selected item and the lower bound for every price edit. It is 0
		/// when nothing is selected.
		/// </summary>
		int _sellPrice;

		/// <summary>
		/// Loaded from auction table row 1 in OnOpen. When it is present, cfg.buy gates purchases
		/// in BuyItem.
		/// </summary>
		AuctionBean cfg;

		/// <summary>
		/// Long-press helpers for the price minus and plus buttons. They are created in
		/// InitSellView and disposed in OnClose.
		/// </summary>
		LongPressGesture _longPressSub;
		LongPressGesture _longPressAdd;

		/// <summary>
		/// Starts as an empty list so that RefreshBuyList and SetTipsVisible can read Count before
		/// the first S_MyAuctionList reply replaces it.
		/// </summary>
		List<AuctionListStruct> _myShop = new List<AuctionListStruct>();

		public AuctionShopView()
		{
			resPath = "ui/Auction";
			lv = MvcConst.View_Lv_1;
		}

		/// <summary>
		/// The binder must run before CreateInstance, and InitContainer must run before anything
		/// touches container.
		/// </summary>
		public override void Init()
		{
			game.ui.Auction.AuctionBinder.BindAll();
			base.InitContainer(game.ui.Auction.UI_AuctionShopView.CreateInstance());

			// Must come before InitSellView, which sets the hero and equipment list counts from
			// these lists.
			InitSellData();
			InitSellBtns();
			InitSellView();

			InitBuyBtns();
			// Any change to the tab or a filter controller calls RefreshAgainBuyView. That
			// re-requests the player's listings, whose reply chains into a new public-list
			// request, and it also clears the sell selection.
			container.m_selectIndex.onChanged.Add(RefreshAgainBuyView);
			container.m_heroType.onChanged.Add(RefreshAgainBuyView);
			container.m_heroCamp.onChanged.Add(RefreshAgainBuyView);

			container.m_equipLv.onChanged.Add(RefreshAgainBuyView);
			container.m_equipQuality.onChanged.Add(RefreshAgainBuyView);
			container.m_equipPos.onChanged.Add(RefreshAgainBuyView);
			container.m_equipAuthenticate.onChanged.Add(RefreshAgainBuyView);
			container.m_all.onChanged.Add(RefreshAgainBuyView);

			InitMyAuctionBtn();
			OnClick(container.m_tipsDesText.onClick, ShowDes);

			OnClick(container.m_sellHeroTypeBtn.onClick, OpenSellHeroTypeBtn);

			OnClick(container.m_sellEquipTypeBtn.onClick, OpenSellEquipTypeBtn);

			OnClick(container.m_selectHour0.onClick, OpenSelectHour0Btn);
			OnClick(container.m_selectHour1.onClick, OpenSelectHour1Btn);
			OnClick(container.m_selectHour2.onClick, OnclickSelectHour2Btn);

			// Calls RefreshBuyList every 1000 ms. The returned id is kept in tickID so OnClose can
			// stop the loop.
			tickID = UnityTick.timer.DoLoop(1000, RefreshBuyList, tickID);


			container.m_returnBtn.onClick.Add(CloseView);
			container.m_sellIcon.url = UICommonUtils.GetItemIconUrl(1);
			container.m_serviceChargeIcon.url = UICommonUtils.GetItemIconUrl(3);
		}

		/// <summary>
		/// Opens whichever view ReturnView gives for this view's Name, then tells the function
		/// guide to re-check.
		/// </summary>
		void CloseView(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_FH");
			Mvc.Open(ViewControlUtils.ReturnView(Name));
			Mvc.Send(NC.FunctionGuide_CheckView);
		}

		/// <summary>
		/// The public list is not requested here. It follows from RefreshMyShop once the player's
		/// listings arrive.
		/// </summary>
		public override void OnOpen(System.Object param)
		{
			SocketRequests.MyAuctionList();


			onCmd(CmdConst.S_BuyItem, BuyItemRefresh);
			onCmd(CmdConst.S_PublicAuctionList, RefreshBuyView);

			onCmd(CmdConst.S_SellItem, RefreshSellView);

			onCmd(CmdConst.S_MyAuctionList, RefreshMyShop);
			onCmd(CmdConst.S_PullOff, DownItemRefresh);

			onCmd(CmdConst.S_AuctionInfo, ShowBuyEquipIsAuthenticate);

			// The buy list renderer is bound here rather than in Init, but before any
			// S_PublicAuctionList reply can set numItems.
			container.m_buyViewList.itemRenderer = BuyRender;
			container.m_buyViewList.SetVirtual();

			cfg = TableManager.GetAuctionData(1);

			// When the auction config row is missing, m_sellTips keeps its packaged text and
			// BuyItem skips the stage check.
			if (cfg != null)
			{
				container.m_sellTips.text = "";
			}

		}

		/// <summary>
		/// Assigns new list objects each time it runs. Code that must find the old selection by
		/// IndexOf has to run before this.
		/// </summary>
		void InitSellData()
		{
			_canSellEqiupModels = DB.NewEquipDB.GetCanSellEquipList();
			_canSellHeroBagModels = DB.HeroDB.GetNoUpBagToAuctionList(SortConst.HeroBagSort2);
		}
		/// <summary>
		/// A reply with type 1 is a hero and type 2 is equipment, matching the type argument
		/// SellOnclick passes. msg 1 is treated as success.
		/// </summary>
		void RefreshSellView(System.Object data)
		{
			SellItemResponse response = (SellItemResponse)data;
			GameLog.WenDebug("出售结果:" + response.msg);
			GameLog.WenDebug("出售type:" + response.type);
			if (response.msg == 1 && response.type == 1)
			{
				GameLog.WenDebug("刷新英雄");
				// The uid is read first because SelectFirstItem sets _canSellHero to null.
				var uid = _canSellHero.netData.id;
				// Runs while the lists still hold the sold item, so its row can be found and
				// deselected before the DB removal and the reload.
				SelectFirstItem();
				DB.HeroDB.RemoveBag(uid);
				GameLog.WenDebug("出售前英雄数量:" + _canSellHeroBagModels.Count);
				InitSellData();
				GameLog.WenDebug("出售后英雄数量:" + _canSellHeroBagModels.Count);
				container.m_heroList.numItems = _canSellHeroBagModels.Count;
				_canSellHero = null;
			}
			else if (response.msg == 1 && response.type == 2)
			{
				GameLog.WenDebug("刷新装备");
				var uid = _canSellEquip.uid;
				SelectFirstItem();
				DB.NewEquipDB.RemoveEquip(uid);
				GameLog.WenDebug("出售前装备数量:" + _canSellEqiupModels.Count);
				InitSellData();
				GameLog.WenDebug("出售后装备数量:" + _canSellEqiupModels.Count);
				container.m_equipList.numItems = _canSellEqiupModels.Count;
				_canSellEquip = null;
			}

			// Sent whether or not the sale succeeded, so My Goods picks up the new listing.
			SocketRequests.MyAuctionList();

		}
		void InitSellView()
		{
			// Under FairyGUI's LongPressGesture, the action fires after the button is held for
			// trigger seconds and then repeats every interval seconds.
			_longPressSub = new LongPressGesture(container.m_subPriceBtn)
			{
				interval = 0.1f,
				trigger = 3f,
			};

			_longPressAdd = new LongPressGesture(container.m_addPriceBtn)
			{
				interval = 0.1f,
				trigger = 3f,
			};
			container.m_heroList.itemRenderer = SellHeroRender;
			container.m_heroList.SetVirtual();
			container.m_heroList.numItems = _canSellHeroBagModels.Count;

			container.m_equipList.itemRenderer = SellEquipRender;
			container.m_equipList.SetVirtual();
			container.m_equipList.numItems = _canSellEqiupModels.Count;

			// Typed prices are checked by SetSellPriceText. Switching between the hero and
			// equipment sub-tabs clears the selection through SelectFirstItem.
			container.m_sellUnitPrice.onChanged.Add(SetSellPriceText);
			container.m_heroOrEquip.onChanged.Add(SelectFirstItem);

			InitNumBtns();

		}

		/// <summary>
		/// Resets the price and duration, then deselects the previously chosen row in each list. A
		/// row can only be deselected if the virtual list currently shows it, because rows off
		/// screen have a child index below 0. It then scrolls both lists to the top, clears both
		/// selections and refreshes the empty-state tips.
		/// </summary>
		void SelectFirstItem()
		{
			// Clears the floor before resetting the price text, because setting the text triggers
			// SetSellPriceText.
			_sellPrice = 0;
			container.m_sellUnitPrice.asTextInput.text = "0";
			container.m_selecthour.selectedIndex = 0;

			if (_canSellHeroBagModels.Count >= 1)
			{
				if (_canSellHero != null)
				{
					int dataIndex = _canSellHeroBagModels.IndexOf(_canSellHero);
					int index = container.m_heroList.ItemIndexToChildIndex(dataIndex);
					GameLog.WenDebug("英雄数据下标：" + dataIndex);
					if (index >= 0)
					{
						var item = container.m_heroList.GetChildAt(index);
						FairyILRObject.Cast<game.ui.Auction.UI_HeroItem>(item).selected = false;
					}
				}

				container.m_heroList.ScrollToView(0);

			}
			if (_canSellEqiupModels.Count >= 1)
			{
				if (_canSellEquip != null)
				{
					int dataIndex = _canSellEqiupModels.IndexOf(_canSellEquip);
					int index = container.m_equipList.ItemIndexToChildIndex(dataIndex);
					GameLog.WenDebug("装备数据下标：" + dataIndex);
					if (index >= 0)
					{
						var item = container.m_equipList.GetChildAt(index);
						FairyILRObject.Cast<game.ui.Auction.UI_AuctionItem>(item).selected = false;
					}
				}

				container.m_equipList.ScrollToView(0);

			}
			_canSellEquip = null;
			_canSellHero = null;
			_sellPrice = 0;

			SetTipsVisible();
			
		}

		/// <summary>
		/// The model is stored on the inner hero item, and that item is the click sender.
		/// SellHeroOrEquip reads the model back from the sender's data.
		/// </summary>
		void SellHeroRender(int index, GObject item)
		{
			HeroBagModel heroBagModel = _canSellHeroBagModels[index];
			game.ui.Common.UI_heroItem itemView = FairyILRObject.Cast<game.ui.Common.UI_heroItem>(FairyILRObject.Cast<game.ui.Auction.UI_HeroItem>(item).m_heroItem);

			itemView.m_isUpText.visible = false;

			UICommonUtils.SetHeroAvatar(itemView.m_heroBtn, heroBagModel);

			itemView.m_arrText0.text = "力量:" + heroBagModel.netData.power;
			itemView.m_arrText1.text = "精神:" + heroBagModel.netData.spirit;
			itemView.m_arrText2.text = "体质:" + heroBagModel.netData.physique;

			itemView.m_itemNameText.text = ColorQualityUtils.GetStrByQuality(heroBagModel.GetQuality(), heroBagModel.cfgData.name);

			itemView.m_dscText.text = heroBagModel.jobName + "  资质:" + heroBagModel.netData.aptitude;

			itemView.data = heroBagModel;
			itemView.onClick.Add(SellHeroOrEquip);
		}

		/// <summary>
		/// Opens the bag hero popup for the sender's HeroBagModel and does nothing when the
		/// sender's data is null.
		/// </summary>
		void ShowSellHeroInfo(EventContext context)
		{
			HeroBagModel heroBagModel = (HeroBagModel)((GObject)context.sender).data;
			if (heroBagModel != null)
			{
				Mvc.Open(HeroInfoPopupView.Name, new HeroInfoPopupView.BagHeroInfo()
				{
					heroBagModel = heroBagModel
				});
			}
		}

		/// <summary>
		/// The whole row carries the NewEquipModel as data. SellHeroOrEquip reads it from the
		/// sender when the equipment sub-tab is active.
		/// </summary>
		void SellEquipRender(int index, GObject item)
		{
			NewEquipModel equipModel = _canSellEqiupModels[index];
			game.ui.Auction.UI_AuctionItem itemView = FairyILRObject.Cast<game.ui.Auction.UI_AuctionItem>(item);
			game.ui.Common.UI_equipAdvanceItem equipItemView = FairyILRObject.Cast<game.ui.Common.UI_equipAdvanceItem>(itemView.m_sellEquipItem);
			UICommonUtils.SetRewardItem(equipItemView.m_item, equipModel,true);

			equipItemView.m_equipName.text = ColorQualityUtils.GetStrByQuality(equipModel.quality, equipModel.name);

			itemView.data = equipModel;
			itemView.onClick.Add(SellHeroOrEquip);
		}

		/// <summary>
		/// Expects an EquipModel on the sender and opens the equipment details with type 1 and the
		/// server-side id.
		/// </summary>
		void ShwoSellEequipInfo(EventContext context)
		{
			EquipModel equipModel = (EquipModel)((GObject)context.sender).data;

			EquipDetailsView.Arg arg = new EquipDetailsView.Arg()
			{
				type = 1,
				uid = equipModel.severData.id,
			};

			Mvc.Open(EquipDetailsView.Name, arg);

		}

		/// <summary>
		/// 出售的英雄或是装备
		/// 英雄0，装备1
		/// </summary>
		/// <param name="context"></param>
		void SellHeroOrEquip(EventContext context)
		{
			// The branch follows the sub-tab index, not the type of the sender's data. _sellPrice
			// is set before the text is written, so the text-change check compares against the new
			// floor.
			int selectedIndex = container.m_heroOrEquip.selectedIndex;
			if (selectedIndex == 1)
			{
				NewEquipModel model = ((GObject)context.sender).data as NewEquipModel;
				_canSellEquip = model;
				_sellPrice = DB.NewEquipDB.GetEquipAuctionFloorPrice(model);
				container.m_sellUnitPrice.asTextInput.text = _sellPrice.ToString();
				container.m_selecthour.selectedIndex = 0;
				// A PlayerPrefs flag is written under the item uid and the bag red points are
				// rebuilt. SellOnclick deletes the same key when the item is listed.
				PlayerPrefs.SetString(model.uid, "1");
				DB.BagDB.InitBagPointData(BagType.EQUIP);
				Mvc.Send(NC.WorldBag_RedPoint);

			}
			else if (selectedIndex == 0)
			{

				HeroBagModel heroBagModel = ((GObject)context.sender).data as HeroBagModel;
				_canSellHero = heroBagModel;
				_sellPrice = 0;
				// The hero floor is the cost of the first price tier, but only when the item row's
				// auction flag is 1; otherwise it stays 0. For example, a first tier with cost 500
				// gives a floor of 500. ResetOnclick picks the tier by fighting power instead, so
				// a reset can raise this floor.
				var itembean = TableManager.GetItemData(heroBagModel.cfgData.id);
				{
					if (itembean.auction == 1)
					{
						_sellPrice = itembean.price[0].cost;
					}
				}
				container.m_sellUnitPrice.asTextInput.text = _sellPrice.ToString();
				container.m_selecthour.selectedIndex = 0;
				PlayerPrefs.SetString(heroBagModel.netData.id, "1");
				DB.BagDB.InitBagPointData(BagType.CARD);
				Mvc.Send(NC.WorldBag_RedPoint);
			}
		}

		#region 数量按钮
		void InitNumBtns()
		{
			OnClick(container.m_subTenBtn.onClick, SubTenSellNum);
			OnClick(container.m_subBtn.onClick, SubSellNum);
			OnClick(container.m_addBtn.onClick, AddSellNum);
			OnClick(container.m_addTenBtn.onClick, AddTenSellNum);

			OnClick(container.m_addPriceBtn.onClick, AddSellPriceNum);
			OnClick(container.m_subPriceBtn.onClick, SubSellPriceNum);
			// 监听长按事件
			_longPressSub.onAction.Set(SubSellPriceNumLong);
			_longPressAdd.onAction.Set(AddSellPriceNumLong);


		}


		/// <summary>
		/// Cancelling the click for this touch stops the release from also firing SubSellPriceNum.
		/// A long press steps by 10 and a click steps by 1.
		/// </summary>
		private void SubSellPriceNumLong(EventContext context)
		{
			InputEvent evt = context.inputEvent;
			Stage.inst.CancelClick(evt.touchId);
			SetSellPriceSub(10);
		}

		private void SubSellPriceNum(EventContext context)
		{
			SetSellPriceSub(1);
		}

		/// <summary>
		/// Without a selection, the price is reset to 0 and a popup asks for a choice. Otherwise
		/// the step is subtracted and clamped to the floor. For example, text 505 with a floor of
		/// 500 and a step of 10 gives 495, which is raised to 500 with a popup. The final write
		/// also triggers SetSellPriceText.
		/// </summary>
		private void SetSellPriceSub(int onceSubNum)
		{
			// Convert.ToInt32 throws on non-numeric text. Price text is written only as digits
			// here, but typed input is not filtered; an emptied field counts as 0.
			int num = string.IsNullOrEmpty(container.m_sellUnitPrice.asTextInput.text) ? 0 : System.Convert.ToInt32(container.m_sellUnitPrice.asTextInput.text);
			if (container.m_heroOrEquip.selectedIndex == 0)
			{
				if (_canSellHero == null)
				{
					Mvc.Open(MessagePopupView.Name, "请选择英雄。");
					num = 0;
				}
				else
				{
					num -= onceSubNum;
					if (num < _sellPrice)
					{
						Mvc.Open(MessagePopupView.Name, "不能低于最低价格。");
						num = _sellPrice;
					}
				}
			}
			if (container.m_heroOrEquip.selectedIndex == 1)
			{
				if (_canSellEquip == null)
				{
					Mvc.Open(MessagePopupView.Name, "请选择装备。");
					num = 0;
				}
				else
				{
					num -= onceSubNum;
					if (num < _sellPrice)
					{
						Mvc.Open(MessagePopupView.Name, "不能低于最低价格。");
						num = _sellPrice;
					}
				}
			}
			container.m_sellUnitPrice.asTextInput.text = num.ToString();
		}


		private void AddSellPriceNumLong(EventContext context)
		{
			InputEvent evt = context.inputEvent;
			Stage.inst.CancelClick(evt.touchId);
			SetSellPriceAdd(10);
		}

		private void AddSellPriceNum(EventContext context)
		{
			SetSellPriceAdd(1);
		}

		/// <summary>
		/// This mirrors SetSellPriceSub for the upper bound. The check is &gt;=, so reaching
		/// exactly 99999 also shows the popup: 99989 plus 10 gives 99999 with a popup, and 99995
		/// plus 10 is capped at 99999.
		/// </summary>
		private void SetSellPriceAdd(int onceAddNum)
		{
			int num = string.IsNullOrEmpty(container.m_sellUnitPrice.asTextInput.text) ? 0 : System.Convert.ToInt32(container.m_sellUnitPrice.asTextInput.text);
			if (container.m_heroOrEquip.selectedIndex == 0)
			{
				if (_canSellHero == null)
				{
					Mvc.Open(MessagePopupView.Name, "请选择英雄。");
					num = 0;
				}
				else
				{


					num += onceAddNum;
					if (num >= 99999)
					{
						Mvc.Open(MessagePopupView.Name, "单价最大值为99999。");
						num = 99999;
					}
				}
			}
			if (container.m_heroOrEquip.selectedIndex == 1)
			{
				if (_canSellEquip == null)
				{
					Mvc.Open(MessagePopupView.Name, "请选择装备。");
					num = 0;
				}
				else
				{
					num += onceAddNum;
					if (num >= 99999)
					{
						Mvc.Open(MessagePopupView.Name, "单价最大值为99999。");
						num = 99999;
					}
				}
			}
			container.m_sellUnitPrice.asTextInput.text = num.ToString();
		}

		void AddTenSellNum(EventContext context)
		{
		}

		void AddSellNum(EventContext context)
		{
		}

		void SubSellNum(EventContext context)
		{
		}

		void SubTenSellNum(EventContext context)
		{
		}


		/// <summary>
		/// Each correction rewrites the text, which calls this handler again with a value that
		/// passes both checks. Both checks use the number parsed before any correction was made.
		/// </summary>
		void SetSellPriceText(EventContext context)
		{
			if (string.IsNullOrEmpty(container.m_sellUnitPrice.asTextInput.text))
			{
				return;
			}
			int num = System.Convert.ToInt32(container.m_sellUnitPrice.asTextInput.text);
			if (num > 99999)
			{
				Mvc.Open(MessagePopupView.Name, "超出最大99999限制。");
				container.m_sellUnitPrice.asTextInput.text = "99999";
			}

			if (num < _sellPrice)
			{
				Mvc.Open(MessagePopupView.Name, "不能低于最低价格。");
				container.m_sellUnitPrice.asTextInput.text = _sellPrice.ToString();
			}
		}

		#endregion

		void InitSellBtns()
		{
			OnClick(container.m_putawayBtn.onClick, SellOnclick);
			OnClick(container.m_resetBtn.onClick, ResetOnclick);
		}

		/// <summary>
		/// With nothing selected on the active sub-tab, the floor drops to 0 and the price text is
		/// left as it was. The duration always goes back to its first option.
		/// </summary>
		void ResetOnclick(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_CS_CZ");
			DotManager.PlayerDot(DotConst.auctionhouse_sell_resetBtn);
			container.m_sellNum.text = "1//";
			int selectedIndex = container.m_heroOrEquip.selectedIndex;
			_sellPrice = 0;

			if (selectedIndex == 0)
			{
				if (_canSellHero != null)
				{
					var itembean = TableManager.GetItemData(_canSellHero.cfgData.id);
					// Example tiers of (quality 0, cost 100), (1000, 300) and (2000, 600) with a
					// fighting power of 1500 set 100, then 300; the last tier fails, so the floor
					// is 300.
					for (int i = 0; i < itembean.price.Count; i++)
					{
						var index = itembean.price[i];
						// Every tier that passes the check overwrites _sellPrice, so the last
						// tier's cost wins. Each tier is compared against its own threshold.
						if (_canSellHero.fightingPower >= index.quality)
						{
							_sellPrice = index.cost;
						}
					}
					container.m_sellUnitPrice.asTextInput.text = _sellPrice.ToString();
				}
			}
			else if (selectedIndex == 1)
			{
				if (_canSellEquip != null)
				{

					_sellPrice = DB.NewEquipDB.GetEquipAuctionFloorPrice(_canSellEquip);
					container.m_sellUnitPrice.asTextInput.text = _sellPrice.ToString();
				}
			}
			container.m_selecthour.selectedIndex = 0;
		}

		/// <summary>
		/// The price is parsed from m_sellUnitPrice.text without an empty check. The server reply
		/// is handled by RefreshSellView.
		/// </summary>
		void SellOnclick(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_CS_SJ");
			DotManager.PlayerDot(DotConst.auctionhouse_sell_AddedBtn);
			int selectedIndex = container.m_heroOrEquip.selectedIndex;

			var goldCurrency = DB.goldCurrency;
			int sellUnitPrice = System.Convert.ToInt32(container.m_sellUnitPrice.text);
			if (selectedIndex == 0)
			{
				if (_canSellHero == null)
				{
					Mvc.Open(MessagePopupView.Name, "请选择英雄。");
					return;
				}

				PlayerPrefs.DeleteKey(_canSellHero.netData.id);

				// The arguments are the id, the type (1 for a hero, 2 for equipment), a count of
				// 1, the unit price, and the duration as the 1-based index of m_selecthour.
				SocketRequests.SellItem(_canSellHero.netData.id, 1, 1, sellUnitPrice, container.m_selecthour.selectedIndex + 1);
			}
			else if (selectedIndex == 1)
			{
				if (_canSellEquip == null)
				{
					Mvc.Open(MessagePopupView.Name, "请选择装备。");
					return;
				}

				PlayerPrefs.DeleteKey(_canSellEquip.uid);
				SocketRequests.SellItem(_canSellEquip.uid, 2, 1, sellUnitPrice, container.m_selecthour.selectedIndex + 1);
			}
		}

		/// <summary>
		/// Parses the displayed service charge and reports whether num is at least that amount.
		/// </summary>
		bool IsEnoughMoney(long num)
		{
			int serviceCharge = System.Convert.ToInt32(container.m_serviceCharge.text);
			return num >= serviceCharge;
		}

		void InitBuyBtns()
		{
			OnClick(container.m_searchBtn.onClick, SearchBuyInfo);
		}

		/// <summary>
		/// The request arguments are the filter mode, hero type, hero camp, quality, slot,
		/// authentication, level and search text; fields that do not apply to a mode are sent as 0.
		/// The search button icon shows whether a search string is active. The reply arrives in
		/// RefreshBuyView.
		/// </summary>
		void SearchBuyInfo(EventContext context)
		{
			DotManager.PlayerDot(DotConst.auctionhouse_seekBtn);
			GameLog.WenDebug("搜索");
			if (container.m_searchText.asTextInput.text.Length > container.m_searchText.maxLength)
			{
				Mvc.Open(MessagePopupView.Name, "输入超出限制。");
				return;
			}
			string searchStr = container.m_searchText.asTextInput.text;
			if (searchStr == "" || searchStr == null)
			{
				container.m_searchBtn.icon = UICommonUtils.GetCommon2Url("btn01");
			}
			else
			{
				container.m_searchBtn.icon = UICommonUtils.GetCommon2Url("btn02");
			}

			int filtrateIndex = container.m_filtrate.selectedIndex;
			if (filtrateIndex == 0)
			{
				SocketRequests.PublicAuctionList(0, 0, 0, 0, 0, 0, 0, searchStr);
			}
			else if (filtrateIndex == 1)
			{
				string heroType = container.m_heroType.value;
				string heroCamp = container.m_heroCamp.value;
				SocketRequests.PublicAuctionList(1, System.Convert.ToInt32(heroType), System.Convert.ToInt32(heroCamp), 0, 0, 0, 0, searchStr);
			}
			else if (filtrateIndex == 2)
			{
				int equipLv = System.Convert.ToInt32(container.m_equipLv.value);
				int equipAuthenticate = System.Convert.ToInt32(container.m_equipAuthenticate.value);
				int equipPos = System.Convert.ToInt32(container.m_equipPos.value);
				int equipQuality = System.Convert.ToInt32(container.m_equipQuality.value);
				// For the wing slot, the Wings table is scanned for the first row whose quality
				// equals the chosen quality, stopping at the first match.
				if (equipPos == (int)EquipPosType.WING)
				{
					var wingsBeanList = System.Linq.Enumerable.ToList(TableManager.GetTable<WingsBean>("Wings").AsEnumerable());
					for (int i = 0; i < wingsBeanList.Count; i++)
					{
						var index = wingsBeanList[i];
						var data = index.Value;
						if (data.quality == equipQuality)
						{
							equipQuality = data.quality;
							break;
						}

					}
				}
				SocketRequests.PublicAuctionList(2, 0, 0, equipQuality, equipPos, equipAuthenticate, equipLv, searchStr);
			}
			GameLog.WenDebug("发送了搜索协议");
		}

		/// <summary>
		/// On success, RefreshAgainBuyView re-requests the listings and clears the sell selection.
		/// The listings are then requested again and the tips updated whatever the result.
		/// </summary>
		void BuyItemRefresh(System.Object data)
		{
			if (((BuyItemResponse)data).msg == 1)
			{
				Mvc.Open(MessagePopupView.Name, "成功购买，请在邮件中查收。");
				RefreshAgainBuyView();
			}
			SocketRequests.MyAuctionList();
			SetTipsVisible();
		}

		void RefreshAgainBuyView()
		{
			SocketRequests.MyAuctionList();
			SelectFirstItem();
		}

		/// <summary>
		/// The list is sorted before binding, so the indices BuyRender receives follow the BuySort1
		/// order. A non-empty response.text makes SetTipsVisible show the alternate empty-state
		/// tip.
		/// </summary>
		void RefreshBuyView(System.Object data)
		{
			PublicAuctionListResponse response = (PublicAuctionListResponse)data;
			_buyDataList = response.list;
			GameLog.WenDebug("公共购买长度：" + _buyDataList.Count);
			_buyDataList.Sort(SortConst.BuySort1);
			InitBuyList();
			SetTipsVisible(response.text);
		}

		void InitBuyList()
		{
			container.m_buyViewList.numItems = _buyDataList.Count;
		}

		/// <summary>
		/// Reassigning numItems makes the virtual lists run their renderers again, which recomputes
		/// each countdown once a second.
		/// </summary>
		void RefreshBuyList()
		{
			if (_buyDataList != null && _buyDataList.Count >= 1)
			{
				container.m_buyViewList.numItems = _buyDataList.Count;
			}
			if (_myShop.Count >= 1)
			{
				container.m_myGoods.numItems = _myShop.Count;
			}

		}

		/// <summary>
		/// m_select switches the row layout by item type. For equipment, a level of at least 15
		/// uses the second number background, and a level above 0 switches the icon type.
		/// </summary>
		void BuyRender(int index, GObject item)
		{
			AuctionListStruct model = _buyDataList[index];

			game.ui.Auction.UI_BuyItem itemView = FairyILRObject.Cast<game.ui.Auction.UI_BuyItem>(item);
			itemView.m_select.selectedIndex = model.itemType;
			itemView.m_currencyIcon.url = UICommonUtils.GetItemIconUrl(1);
			NewItemModel newItem = new NewItemModel().SetItemLocalData(model.itemId, model.num, "");
			UICommonUtils.SetRewardItem(itemView.m_item, newItem,true);


			if (model.itemType == (int)BuyType.HERO)
			{

				ItemBean itembean = TableManager.GetItemData(model.itemId);
				HeroBean herobean = TableManager.GetHeroData(model.itemId);

			}
			else if (model.itemType == (int)BuyType.EQUIP)
			{
				XQItemBean itembean = TableManager.GetXQItemData(model.itemId);
				XQEquipBean equipbean = TableManager.GetXQEquipData(model.itemId);

				game.ui.Common.UI_EquipIcon equipIconView = FairyILRObject.Cast<game.ui.Common.UI_EquipIcon>(FairyILRObject.Cast<game.ui.Common.UI_RewardItem>(itemView.m_item).m_equip);

				equipIconView.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(model.equip.suit); ;
				equipIconView.m_type.selectedIndex = model.equip.equipLv > 0 ? 1 : 0;
				equipIconView.m_numBg.url = model.equip.equipLv >= 15 ? UICommonUtils.GetCommonUrl("numBg2") : UICommonUtils.GetCommonUrl("numBg1");
				equipIconView.m_intensifyLv.text = string.Format("+{0}", model.equip.equipLv);
				equipIconView.m_quality.url = UICommonUtils.GetEquipFrameUrl(model.equip.quality);

				itemView.m_scoreText.text = string.Format("评分：{0}", model.equip.warPower);
				AttrModel basicAttr = new AttrModel(model.equip.basicAttr.attributeId, model.equip.basicAttr.attributeValue, model.equip.basicAttr.maxValue);
				AttrModel attr = GetCurrentAttr(model.equip.equipLv, basicAttr, model.equip.equipId);
				itemView.m_mainAttrIcon.url = UICommonUtils.GetNewAttrIconUrl(attr.tid);
				// Percentage attributes are shown times 100 and rounded, so 0.057 becomes "6%". A
				// flat main value is shown unrounded, while the extra attributes below are
				// rounded.
				itemView.m_mainAttrText.text = attr.unit == "%" ? string.Format("{0}%", System.Math.Round(attr.value * 100)) : string.Format("{0}", attr.value);

				List<AttrModel> attrList = GetAttrList(model.equip.addList);
				itemView.m_attrList.numItems = attrList.Count;
				for (int i = 0; i < itemView.m_attrList.numChildren; i++)
				{
					game.ui.Auction.UI_AttrItem child = FairyILRObject.Cast<game.ui.Auction.UI_AttrItem>(itemView.m_attrList.GetChildAt(i));
					child.m_attrIcon.url = UICommonUtils.GetNewAttrIconUrl(attrList[i].tid);
					child.m_attrNum.text = attrList[i].unit == "%" ? string.Format("{0}%", System.Math.Round(attrList[i].value * 100)) : string.Format("{0}", System.Math.Round(attrList[i].value));
				}
			}
			// On the player's own listing, the marker is shown and the buy button is hidden.
			itemView.m_myItemText.visible = model.playerId == DB.MainDB.playerInfoStruct.id;
			itemView.m_buyBtn.visible = !itemView.m_myItemText.visible;
			itemView.m_moneyText.text = ((long)model.price).ToString();

			System.DateTime con = System.DateTime.Now;
			con = con.ToUniversalTime();
			// The current UTC tick count minus a fixed tick offset, divided by 10000 ticks per
			// millisecond, gives milliseconds on the scale that deleteTime is compared against.
			long lineTime = (con.Ticks - 621355968000000000) / 10000;
			long time = (model.deleteTime - lineTime) / 1000;
			TimeSpan ts1 = new TimeSpan(0, 0, (int)time);
			// Hours come from TotalHours, so they can exceed 24: 108000 seconds shows "30:00:00"
			// and 7265 seconds shows "02:01:05". At 1 second or less, the row shows the expired
			// text instead.
			itemView.m_timeText.text = time > 1 ? (System.Math.Floor(ts1.TotalHours).ToString().PadLeft(2, '0') + ":" + ts1.Minutes.ToString().PadLeft(2, '0') + ":" + ts1.Seconds.ToString().PadLeft(2, '0'))
											   : "商品已下架";

			var state = "";
			if (time <= 1)
			{
				state = "0";
			}
			else
			{
				state = "1";
			}
			var currncy = "";
			if (model.price > DB.ItemDB.GetCountByTid(1))
			{
				currncy = "0";
			}
			else
			{
				currncy = "1";
			}
			// The button data is packed as "id,state,currency". state is "0" once the listing has
			// expired, and currency is "0" when the price exceeds the count of item 1. BuyItem
			// splits this data and reads the first two fields.
			itemView.m_buyBtn.data = model.id + "," + state + "," + currncy;


			OnClick(itemView.m_buyBtn.onClick, BuyItem);

		}

		/// <summary>
		/// Sends AuctionInfo only for wing-slot equipment. The reply is routed to
		/// ShowBuyEquipIsAuthenticate, which reads the buyEquipTid stored here.
		/// </summary>
		void ShowBuyEquipInfo(EventContext context)
		{
			GameLog.WenDebug("点击");
			AuctionListStruct model = (AuctionListStruct)((GObject)context.sender).data;
			buyEquipTid = model.itemId;
			if (TableManager.GetEquipData(buyEquipTid).pos == (int)EquipPosType.WING)
			{
				GameLog.WenDebug("发送预览协议");
				SocketRequests.AuctionInfo(model.id);
			}

		}

		void NeedShowEquipAuthenticate(EventContext context)
		{
			SocketRequests.AuctionInfo((string)((GObject)context.sender).data);
		}

		void ShowBuyEquipNoAuthenticate(EventContext context)
		{
			GameLog.WenDebug("1111");
			EquipPreView.Arg arg = (EquipPreView.Arg)((GObject)context.sender).data;
			if (arg != null)
			{
				Mvc.Open(EquipPreView.Name, arg);
			}



		}

		/// <summary>
		/// The raw reply object is passed as the preview data. Non-wing equipment opens
		/// EquipPreView with type 1, and wings open WingPreView.
		/// </summary>
		void ShowBuyEquipIsAuthenticate(System.Object data)
		{

			EquipBean equipData = TableManager.GetEquipData(buyEquipTid);
			GameLog.WenDebug("展示装备信息");
			if (equipData.pos != (int)EquipPosType.WING)
			{
				EquipPreView.Arg arg = new EquipPreView.Arg()
				{
					equipId = buyEquipTid,
					equipQuality = buyEquipQuality,
					type = 1,
					data = data,
				};
				Mvc.Open(EquipPreView.Name, arg);
			}
			else
			{
				WingPreView.Arg arg = new WingPreView.Arg()
				{
					tid = buyEquipTid,
					wingLv = buyEquipQuality,
					data = data,
				};
				Mvc.Open(WingPreView.Name, arg);
			}
		}

		void ShowBuyHeroInfo(EventContext context)
		{
			HeroPreView.Arg arg = (HeroPreView.Arg)((GObject)context.sender).data;
			if (arg != null)
			{
				Mvc.Open(HeroPreView.Name, arg);
			}
		}

		/// <summary>
		/// Buying is refused while the expedition progress is at or below cfg.buy. With cfg.buy
		/// 1050, progress must reach 1051 and the message shows 50.
		/// </summary>
		void BuyItem(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_GM_GM");
			if (cfg != null && DB.MainDB.journeyInfo.minutiaId <= cfg.buy)
			{
				Mvc.Open(MessagePopupView.Name, string.Format("通关远征第{0}关后才可购买商品。", cfg.buy - 1000));
				return;
			}
			DotManager.PlayerDot(DotConst.auctionhouse_shoppingBtn);
			string[] id = ((GObject)context.sender).data.ToString().Split(',');
			// Expiry is decided from the flag packed when the row was rendered. The flag may
			// therefore be up to a tick old.
			if (id[1] == "0")
			{
				Mvc.Open(MessagePopupView.Name, "商品已经下架。");
				return;
			}
			SocketRequests.BuyItem(id[0]);
		}


		void InitMyAuctionBtn()
		{
			OnClick(container.m_recaptionAllBtn.onClick, TackBackAll);
			OnClick(container.m_buyBtn.onClick, OnClickBuyBtn);
			OnClick(container.m_sellBtn.onClick, OnClickSellBtn);
			OnClick(container.m_myGoodsBtn.onClick, OnClickMyGoodsBtn);
		}

		void OnClickMyGoodsBtn(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_WD");
			DotManager.PlayerDot(DotConst.auctionhouse_seek_storagerackBtn);
		}

		void OnClickSellBtn(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_CS");
			DotManager.PlayerDot(DotConst.auctionhouse_sellBtn);
		}

		void OnClickBuyBtn(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_GM");
			DotManager.PlayerDot(DotConst.auctionhouse_purchaseBtn);
		}

		/// <summary>
		/// "-1" asks the server to pull every listing. DownItemRefresh treats a reply with id "-1"
		/// as clearing the whole shelf.
		/// </summary>
		void TackBackAll(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_WD_QBQH");
			DotManager.PlayerDot(DotConst.auctionhouse_seek_AllgetbackBtn);
			SocketRequests.PullOff("-1");
		}

		/// <summary>
		/// The listings are sorted before binding. The public list is then re-requested with the
		/// current filter but an empty search string, so this refresh does not carry the typed
		/// search text.
		/// </summary>
		void RefreshMyShop(System.Object data)
		{
			MyAuctionListResponse response = (MyAuctionListResponse)data;
			_myShop = response.list;
			GameLog.WenDebug("我的货架长度：" + _myShop.Count);
			_myShop.Sort(SortConst.MyAuctionSort2);
			InitMyAuctionList();

			int filtrateIndex = container.m_filtrate.selectedIndex;
			if (filtrateIndex == 0)
			{
				SocketRequests.PublicAuctionList(0, 0, 0, 0, 0, 0, 0, "");
			}
			else if (filtrateIndex == 1)
			{
				string heroType = container.m_heroType.value;
				string heroCamp = container.m_heroCamp.value;
				SocketRequests.PublicAuctionList(1, System.Convert.ToInt32(heroType), System.Convert.ToInt32(heroCamp), 0, 0, 0, 0, "");
			}
			else if (filtrateIndex == 2)
			{
				int equipLv = System.Convert.ToInt32(container.m_equipLv.value);
				int equipAuthenticate = System.Convert.ToInt32(container.m_equipAuthenticate.value);
				int equipPos = System.Convert.ToInt32(container.m_equipPos.value);
				int equipQuality = System.Convert.ToInt32(container.m_equipQuality.value);
				if (equipPos == (int)EquipPosType.WING)
				{
					var wingsBeanList = TableManager.GetTable<WingsBean>("Wings").ToList();
					for (int i = 0; i < wingsBeanList.Count; i++)
					{
						var index = wingsBeanList[i];
						var wingData = index.Value;
						if (wingData.quality == equipQuality)
						{
							equipQuality = wingData.quality;
							break;
						}

					}
				}
				SocketRequests.PublicAuctionList(2, 0, 0, equipQuality, equipPos, equipAuthenticate, equipLv, "");

			}
			GameLog.WenDebug("发送了搜索协议");
		}

		/// <summary>
		/// The renderer is reattached on every reply. Setting numItems then re-renders from the new
		/// _myShop.
		/// </summary>
		void InitMyAuctionList()
		{
			container.m_myGoods.itemRenderer = MyAuctionRender;
			container.m_myGoods.SetVirtual();
			container.m_myGoods.numItems = _myShop.Count;
		}

		/// <summary>
		/// Shares BuyRender's layout and time logic. Here the button carries the bare listing id
		/// and calls DownItem, and the row's own data is set only for equipment.
		/// </summary>
		void MyAuctionRender(int index, GObject item)
		{
			AuctionListStruct model = _myShop[index];

			game.ui.Auction.UI_BuyItem itemView = FairyILRObject.Cast<game.ui.Auction.UI_BuyItem>(item);
			itemView.m_select.selectedIndex = model.itemType;
			itemView.m_currencyIcon.url = UICommonUtils.GetItemIconUrl(1);
			NewItemModel newItem = new NewItemModel().SetItemLocalData(model.itemId, model.num, "");
			UICommonUtils.SetRewardItem(itemView.m_item, newItem,true);
			if (model.itemType == (int)BuyType.HERO)
			{

			}
			else if (model.itemType == (int)BuyType.EQUIP)
			{
				XQEquipBean equipbean = TableManager.GetXQEquipData(model.itemId);
				game.ui.Common.UI_EquipIcon equipIconView = FairyILRObject.Cast<game.ui.Common.UI_EquipIcon>(FairyILRObject.Cast<game.ui.Common.UI_RewardItem>(itemView.m_item).m_equip);

				equipIconView.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(model.equip.suit); ;
				equipIconView.m_type.selectedIndex = model.equip.equipLv > 0 ? 1 : 0;
				equipIconView.m_numBg.url = model.equip.equipLv >= 15 ? UICommonUtils.GetCommonUrl("numBg2") : UICommonUtils.GetCommonUrl("numBg1");
				equipIconView.m_intensifyLv.text = string.Format("+{0}", model.equip.equipLv);
				equipIconView.m_quality.url = UICommonUtils.GetEquipFrameUrl(model.equip.quality);

				itemView.m_scoreText.text = string.Format("评分：{0}", model.equip.warPower);
				AttrModel basicAttr = new AttrModel(model.equip.basicAttr.attributeId, model.equip.basicAttr.attributeValue, model.equip.basicAttr.maxValue);
				AttrModel attr = GetCurrentAttr(model.equip.equipLv, basicAttr, model.equip.equipId);
				itemView.m_mainAttrIcon.url = UICommonUtils.GetNewAttrIconUrl(attr.tid);
				itemView.m_mainAttrText.text = attr.unit == "%" ? string.Format("{0}%", System.Math.Round(attr.value * 100)) : string.Format("{0}", attr.value);

				List<AttrModel> attrList = GetAttrList(model.equip.addList);
				itemView.m_attrList.numItems = attrList.Count;
				for (int i = 0; i < itemView.m_attrList.numChildren; i++)
				{
					game.ui.Auction.UI_AttrItem child = FairyILRObject.Cast<game.ui.Auction.UI_AttrItem>(itemView.m_attrList.GetChildAt(i));
					child.m_attrIcon.url = UICommonUtils.GetNewAttrIconUrl(attrList[i].tid);
					child.m_attrNum.text = attrList[i].unit == "%" ? string.Format("{0}%", System.Math.Round(attrList[i].value * 100)) : string.Format("{0}", System.Math.Round(attrList[i].value));

				}

				itemView.data = model;
			}
			itemView.m_myItemText.visible = false;
			itemView.m_buyBtn.title = "取回";
			itemView.m_moneyText.text = ((long)model.price).ToString();

			System.DateTime con = System.DateTime.Now;
			con = con.ToUniversalTime();
			long lineTime = (con.Ticks - 621355968000000000) / 10000;
			long time = (model.deleteTime - lineTime) / 1000;
			TimeSpan ts1 = new TimeSpan(0, 0, (int)time);
			itemView.m_timeText.text = time > 1 ? (System.Math.Floor(ts1.TotalHours).ToString().PadLeft(2, '0') + ":" + ts1.Minutes.ToString().PadLeft(2, '0') + ":" + ts1.Seconds.ToString().PadLeft(2, '0'))
											   : "商品已下架";
			itemView.m_buyBtn.data = model.id;
			OnClick(itemView.m_buyBtn.onClick, DownItem);
		}

		void DownItem(EventContext context)
		{
			AnalysisManager.instance.Send("PMH_WD_QH");
			DotManager.PlayerDot(DotConst.auctionhouse_seek_RetrieveBtn);
			SocketRequests.PullOff(((GObject)context.sender).data.ToString());
		}

		/// <summary>
		/// Drops the pulled listing, or the whole shelf for "-1", and updates the count. It then
		/// fires the tab controller's change event, which runs RefreshAgainBuyView and so
		/// re-requests both lists.
		/// </summary>
		void DownItemRefresh(System.Object data)
		{
			PullOffResponse response = (PullOffResponse)data;
			GameLog.WenDebug("全部取回：" + response.id);
			if (response.id != "-1")
			{
				for (int i = 0; i < _myShop.Count; i++)
				{
					if (_myShop[i].id == response.id)
					{
						_myShop.RemoveAt(i);
					}
				}
			}
			else
			{
				_myShop.Clear();
			}
			container.m_myGoods.numItems = _myShop.Count;
			container.m_selectIndex.onChanged.Call();

		}

		/// <summary>
		/// The empty-state tip depends on the active tab. On tab 0 the list is empty-checked
		/// against _buyDataList. A non-empty server text swaps in the second tip, m_stageTipsText1.
		/// On tab 1 the active sub-tab decides which sell list is checked.
		/// </summary>
		void SetTipsVisible(string text = "")
		{
			int selectedIndex = container.m_selectIndex.selectedIndex;
			if (selectedIndex == 0)
			{
				if (text == "")
				{
					container.m_stageTipsText.visible = _buyDataList.Count <= 0;
					container.m_stageTipsText1.visible = false;
				}
				else
				{
					container.m_stageTipsText.visible = false;
					container.m_stageTipsText1.visible = _buyDataList.Count <= 0;
				}
			}
			if (selectedIndex == 1)
			{
				if (container.m_heroOrEquip.selectedIndex == 0)
				{
					container.m_stageTipsText.visible = _canSellHeroBagModels.Count <= 0;
				}
				if (container.m_heroOrEquip.selectedIndex == 1)
				{
					container.m_stageTipsText.visible = _canSellEqiupModels.Count <= 0;
				}
			}
			if (selectedIndex == 2)
			{
				container.m_stageTipsText.visible = _myShop.Count <= 0;
			}

		}
		#region 时间
		/// <summary>
		/// Holds -1 until Init starts the loop. OnClose passes it to ClearTimer.
		/// </summary>
		private int tickID = -1;
		#endregion

		#region 通用
		/// <param name="equipLv">强化等级</param>
		/// <param name="basicAttr">未强化主属性</param>
		/// <param name="equipId">装备id</param>
		public AttrModel GetCurrentAttr(int equipLv, AttrModel basicAttr, int equipId)
		{
			// The result is the base value plus the base times the coefficient at index equipLv -
			// 1. Levels past the table use the last coefficient, and level 0 or missing equipment
			// data returns the base unchanged. A flat base of 120 with a level-5 coefficient of
			// 0.5 gives 180. For percentage attributes within the table, a bonus under 0.01
			// becomes 0.01: a base of 0.05 with a coefficient of 0.1 gives 0.06.
			AttrModel currentAttr;
			double value = basicAttr.value;
			var equipData = TableManager.GetXQEquipData(equipId);
			if (equipData != null && equipLv > 0)
			{
				var attrData = TableManager.GetXQAttrData(basicAttr.tid);
				if (attrData != null)
				{
					if (attrData.unit == "%")
					{
						if (equipLv > equipData.IntensifyUp_coe.Count)
						{
							value += basicAttr.value * equipData.IntensifyUp_coe[equipData.IntensifyUp_coe.Count - 1];
						}
						else if (basicAttr.value * equipData.IntensifyUp_coe[equipLv - 1] < 0.01)
						{
							value += 0.01;
						}
						else
						{
							value += basicAttr.value * equipData.IntensifyUp_coe[equipLv - 1];
						}
					}
					else
					{
						if (equipLv > equipData.IntensifyUp_coe.Count)
						{
							value += basicAttr.value * equipData.IntensifyUp_coe[equipData.IntensifyUp_coe.Count - 1];
						}
						else
						{
							value += basicAttr.value * equipData.IntensifyUp_coe[equipLv - 1];
						}
					}

				}
			}
			currentAttr = new AttrModel(basicAttr.tid, value, basicAttr.maxValue);
			return currentAttr;
		}

		/// <summary>
		/// A null input yields an empty list, so the renderers can set numItems to 0.
		/// </summary>
		public List<AttrModel> GetAttrList(List<EquipAttributeStruct> data)
		{
			var attrs = new List<AttrModel>();
			if (data != null)
			{
				for (int i = 0; i < data.Count; i++)
				{
					var model = data[i];
					attrs.Add(new AttrModel(model.attributeId, model.attributeValue, model.maxValue));
				}
			}
			return attrs;
		}
		#endregion

		#region 描述
		/// <summary>
		/// The dot event is sent for the sell tab (index 1) alone. The description view receives
		/// the active tab index.
		/// </summary>
		void ShowDes(EventContext context)
		{
			int tag = container.m_selectIndex.selectedIndex;
			if (tag == 0)
			{
			}
			else if (tag == 1)
			{
				DotManager.PlayerDot(DotConst.ProspectusBtn);
			}
			else if (tag == 2)
			{
			}
			Mvc.Open(AuctionDesView.Name, container.m_selectIndex.selectedIndex);
		}
		#endregion

		/// <summary>
		/// The gestures are created once in Init, and here they are disposed before the timer is
		/// cleared and the base close runs.
		/// </summary>
		public override void OnClose()
		{
			_longPressAdd.Dispose();
			_longPressSub.Dispose();
			UnityTick.timer.ClearTimer(tickID);
			base.OnClose();
		}
	}

}
