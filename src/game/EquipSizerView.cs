/*
 * Drives an equipment filter panel with four filter slots: suit, main attribute and two additional
 * attributes. Each slot button keeps its chosen id in its data field, and 0 means "no filter".
 * Clicking a slot opens a picker page by setting m_equipType. Clicking a picker item turns the
 * item's name into an id, and a Refresh method then writes that id, icon and title back to the
 * slot and returns to page 0. InformRefreshEquipList packs the four ids into a new EquipSizerData,
 * stores the sort and detail preferences in LocalDB and sends NC.Equip_Szier. OnOpen must supply
 * an EquipSizerData before any handler runs, because suit counts and the outgoing data both read
 * sizerData.
 */
using System;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;

namespace game
{
	public class EquipSizerView : FairyBaseView<ui.EquipSizer.UI_EquipSizerView, object, object>
	{
		/// <summary>
		/// Full type name of this view, computed once for the class.
		/// </summary>
		public static readonly string Name = typeof(EquipSizerView).FullName;

		/// <summary>
		/// Set by OnOpen from its parameter. Its equipList feeds the suit counts and its isBagOpen
		/// is copied into every outgoing filter.
		/// </summary>
		public EquipSizerData sizerData;

		/// <summary>
		/// Only sets the resource package path, view level and layer. The UI itself is built later
		/// in Init.
		/// </summary>
		public EquipSizerView()
		{
			resPath = "ui/EquipSizer";
			lv = MvcConst.View_Lv_3;
			layer = MvcConst.Top_Layer;
		}

		/// <summary>
		/// BindAll runs before CreateInstance so the created components come out as the generated
		/// UI_ types that every FairyILRObject.Cast below expects.
		/// </summary>
		public override void Init()
		{
			ui.EquipSizer.EquipSizerBinder.BindAll();
			InitContainer(ui.EquipSizer.UI_EquipSizerView.CreateInstance());
			container.m_allBtn.onClick.Add(OnClickAllBtn);
			// Closing through the mask goes through OnClose, which sends the current filter.
			container.m_mask.onClick.Add(Close);
			// The second mask collapses an open picker without changing any chosen id.
			container.m_mask1.onClick.Add(OnClickMask1);

			container.m_suitBtn.onClick.Add(OnClickSuitBtn);
			container.m_suitLeftList.onClickItem.Add(OnClickSuitLeftBtn);
			container.m_suitCentreList.onClickItem.Add(OnClickSuitCentreBtn);
			container.m_suitRightist.onClickItem.Add(OnClickSuitRightBtn);
			container.m_allSuitBtn.onClick.Add(OnClickAllSuitBtn);
			
			container.m_mainAttrBtn.onClick.Add(OnClickMainAttrBtn);
			container.m_allMainAttrBtn.onClick.Add(OnClickAllMainAttrBtn);
			container.m_leftAttrList1.onClickItem.Add(OnClickLeftAttrBtn);
			container.m_rightAttrList1.onClickItem.Add(OnClickRightAttrBtn);
			
			container.m_addAttrBtn1.onClick.Add(OnClickAddAttrBtn);
			container.m_allAddAttr1Btn.onClick.Add(OnClickAllAddAttr1Btn);
			container.m_leftAttrList2.onClickItem.Add(OnClickLeftAttr2Btn);
			container.m_rightAttrList2.onClickItem.Add(OnClickRightAttr2Btn);
			
			container.m_addAttrBtn2.onClick.Add(OnClickAddAttr2Btn);
			container.m_allAddAttr2Btn.onClick.Add(OnClickAllAttr2Btn);
			container.m_leftAttrList3.onClickItem.Add(OnClickLeftAttr3Btn);
			container.m_rightAttrList3.onClickItem.Add(OnClickRightAttr3Btn);
		}

		/// <summary>
		/// Returns to page 0 and clears the highlight on the four slot buttons. Their data, and so
		/// the active filter, stay as they were.
		/// </summary>
		private void OnClickMask1(EventContext context)
		{
			container.m_equipType.selectedIndex = 0;
			container.m_suitBtn.selected = false;
			container.m_mainAttrBtn.selected = false;
			container.m_addAttrBtn1.selected = false;
			container.m_addAttrBtn2.selected = false;
		}

		/// <summary>
		/// Resets all four slots to 0. Each Refresh call sets the page back to 0, and the last
		/// CheckIsSelectAll call leaves the all button highlighted. One notification follows.
		/// </summary>
		private void OnClickAllBtn(EventContext context)
		{
			RefreshSuit(0);
			RefreshMainAttr(0);
			RefreshAddAttr1(0);
			RefreshAddAttr2(0);
			InformRefreshEquipList();
		}
		/// <summary>
		/// Clears the other column first so only one item is highlighted across both lists. The
		/// clicked item is found through the list's selectedIndex, and its name must be a numeric
		/// id. For example, an item named "111" gives RefreshAddAttr2(111), and its title gets the
		/// （%） suffix.
		/// </summary>
		private void OnClickRightAttr3Btn(EventContext context)
		{
			container.m_leftAttrList3.selectedIndex = -1;
			container.m_allAddAttr2Btn.selected = false;
			var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_rightAttrList3.GetChildAt(container.m_rightAttrList3.selectedIndex));
			ui.selected = true;
			var id = Convert.ToInt32(ui.name);
			RefreshAddAttr2(id);
			
			InformRefreshEquipList();
		}

		/// <summary>
		/// Mirror of OnClickRightAttr3Btn for the left column of the second additional-attribute
		/// picker.
		/// </summary>
		private void OnClickLeftAttr3Btn(EventContext context)
		{
			container.m_rightAttrList3.selectedIndex = -1;
			container.m_allAddAttr2Btn.selected = false;
			var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_leftAttrList3.GetChildAt(container.m_leftAttrList3.selectedIndex));
			ui.selected = true;
			var id = Convert.ToInt32(ui.name);
			RefreshAddAttr2(id);
			
			InformRefreshEquipList();
		}

		/// <summary>
		/// Chooses "all" for the second additional attribute: both columns lose their selection and
		/// the slot id becomes 0.
		/// </summary>
		private void OnClickAllAttr2Btn(EventContext context)
		{
			container.m_leftAttrList3.selectedIndex = -1;
			container.m_rightAttrList3.selectedIndex = -1;
			container.m_allAddAttr2Btn.selected = true;
			RefreshAddAttr2(0);
			
			InformRefreshEquipList();
		}

		/// <summary>
		/// The slot's data is the stored value that CheckIsSelectAll, OnClickAddAttr2Btn and
		/// InformRefreshEquipList all read back. m_isPick is 0 for an empty slot and 1 for a chosen
		/// one.
		/// </summary>
		private void RefreshAddAttr2(int addAttr2)
		{
			container.m_equipType.selectedIndex = 0;
			container.m_addAttrBtn2.data = addAttr2;
			container.m_addAttrBtn2.m_isPick.selectedIndex = addAttr2 == 0 ? 0 : 1;
			container.m_addAttrBtn2.icon = GetAttrIcon(addAttr2);
			var attrData = TableManager.GetXQAttrData(addAttr2);
			if (attrData != null)
			{
				container.m_addAttrBtn2.m_titlePick.text = attrData.name;
				// Ids 101, 111 and 121 are the same three ids for which GetAttrIcon builds a
				// percentage icon. Their titles get a （%） suffix here.
				switch (addAttr2)
				{
						case 101:
						case 111:
						case 121:
							container.m_addAttrBtn2.m_titlePick.text += "（%）";
							break;
				}
			}
			else
			{
				// When the table has no row for the id (id 0 included), both title fields reset to
				// the fixed placeholder label.
				container.m_addAttrBtn2.title = container.m_addAttrBtn2.m_titlePick.text = "辅助属性";
			}
			// A slot is highlighted exactly when it holds a non-zero id.
			container.m_addAttrBtn2.selected = addAttr2 != 0;
			CheckIsSelectAll();
		}

		/// <summary>
		/// Opens picker page 4. The all button is highlighted when the slot holds 0, and SetAttrBtn
		/// marks the matching item in each column so the picker shows the current choice.
		/// </summary>
		private void OnClickAddAttr2Btn(EventContext context)
		{
			container.m_equipType.selectedIndex = 4;
			var addAttr = Convert.ToInt32(container.m_addAttrBtn2.data);
			container.m_allAddAttr2Btn.selected = addAttr == 0;
			for (int i = 0; i < container.m_leftAttrList3.numChildren; i++)
			{
				var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_leftAttrList3.GetChildAt(i));
				SetAttrBtn(ui, addAttr);
			}

			for (int i = 0; i < container.m_rightAttrList3.numChildren; i++)
			{
				var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_rightAttrList3.GetChildAt(i));
				SetAttrBtn(ui, addAttr);
			}
		}

		/// <summary>
		/// Same pattern as the third-list handlers, applied to the first additional-attribute slot.
		/// </summary>
		private void OnClickRightAttr2Btn(EventContext context)
		{
			container.m_leftAttrList2.selectedIndex = -1;
			container.m_allAddAttr1Btn.selected = false;
			var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_rightAttrList2.GetChildAt(container.m_rightAttrList2.selectedIndex));
			ui.selected = true;
			var id = Convert.ToInt32(ui.name);
			RefreshAddAttr1(id);
			
			InformRefreshEquipList();
		}

		private void OnClickLeftAttr2Btn(EventContext context)
		{
			container.m_rightAttrList2.selectedIndex = -1;
			container.m_allAddAttr1Btn.selected = false;
			var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_leftAttrList2.GetChildAt(container.m_leftAttrList2.selectedIndex));
			ui.selected = true;
			var id = Convert.ToInt32(ui.name);
			RefreshAddAttr1(id);
			
			InformRefreshEquipList();
		}

		/// <summary>
		/// Chooses "all" for the first additional attribute and notifies listeners.
		/// </summary>
		private void OnClickAllAddAttr1Btn(EventContext context)
		{
			container.m_leftAttrList2.selectedIndex = -1;
			container.m_rightAttrList2.selectedIndex = -1;
			container.m_allAddAttr1Btn.selected = true;
			RefreshAddAttr1(0);
			
			InformRefreshEquipList();
		}

		/// <summary>
		/// Mirrors RefreshAddAttr2 for the first additional slot. Keep the percent-id list here in
		/// step with that method and with GetAttrIcon.
		/// </summary>
		private void RefreshAddAttr1(int addAttr1)
		{
			container.m_equipType.selectedIndex = 0;
			container.m_addAttrBtn1.data = addAttr1;
			container.m_addAttrBtn1.m_isPick.selectedIndex = addAttr1 == 0 ? 0 : 1;
			container.m_addAttrBtn1.icon = GetAttrIcon(addAttr1);
			var attrData = TableManager.GetXQAttrData(addAttr1);
			if (attrData != null)
			{
				container.m_addAttrBtn1.m_titlePick.text = attrData.name;
				switch (addAttr1)
				{
						case 101:
						case 111:
						case 121:
							container.m_addAttrBtn1.m_titlePick.text += "（%）";
							break;
				}
			}
			else
			{
				container.m_addAttrBtn1.title = container.m_addAttrBtn1.m_titlePick.text = "辅助属性";
			}
			container.m_addAttrBtn1.selected = addAttr1 != 0;
			CheckIsSelectAll();
		}

		/// <summary>
		/// Convert.ToInt32 turns a null data value into 0, so a slot that was never set counts as
		/// empty. The all button is highlighted only when all four ids are 0.
		/// </summary>
		private void CheckIsSelectAll()
		{
			var suitId = Convert.ToInt32(container.m_suitBtn.data);
			var mainAttr = Convert.ToInt32(container.m_mainAttrBtn.data);
			var addAttr1 = Convert.ToInt32(container.m_addAttrBtn1.data);
			var addAttr2 = Convert.ToInt32(container.m_addAttrBtn2.data);
			if (suitId == 0 && mainAttr == 0 && addAttr1 == 0 && addAttr2 == 0)
			{
				container.m_allBtn.selected = true;
				return;
			}
			container.m_allBtn.selected = false;
		}

		/// <summary>
		/// Opens picker page 3 for the first additional attribute and syncs the highlights in both
		/// of its columns.
		/// </summary>
		private void OnClickAddAttrBtn(EventContext context)
		{
			container.m_equipType.selectedIndex = 3;
			var addAttr = Convert.ToInt32(container.m_addAttrBtn1.data);
			container.m_allAddAttr1Btn.selected = addAttr == 0;
			for (int i = 0; i < container.m_leftAttrList2.numChildren; i++)
			{
				var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_leftAttrList2.GetChildAt(i));
				SetAttrBtn(ui, addAttr);
			}

			for (int i = 0; i < container.m_rightAttrList2.numChildren; i++)
			{
				var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_rightAttrList2.GetChildAt(i));
				SetAttrBtn(ui, addAttr);
			}
		}

		/// <summary>
		/// Picks a main attribute from the right column and clears the left column and the all-main
		/// button first.
		/// </summary>
		private void OnClickRightAttrBtn(EventContext context)
		{
			container.m_leftAttrList1.selectedIndex = -1;
			container.m_allMainAttrBtn.selected = false;
			var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_rightAttrList1.GetChildAt(container.m_rightAttrList1.selectedIndex));
			ui.selected = true;
			var id = Convert.ToInt32(ui.name);
			RefreshMainAttr(id);
			
			InformRefreshEquipList();
		}
		private void OnClickLeftAttrBtn(EventContext context)
		{
			container.m_rightAttrList1.selectedIndex = -1;
			container.m_allMainAttrBtn.selected = false;
			var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_leftAttrList1.GetChildAt(container.m_leftAttrList1.selectedIndex));
			ui.selected = true;
			var id = Convert.ToInt32(ui.name);
			RefreshMainAttr(id);
			
			InformRefreshEquipList();
		}

		/// <summary>
		/// Chooses "all" for the main attribute: the slot id becomes 0 and both columns are
		/// cleared.
		/// </summary>
		private void OnClickAllMainAttrBtn(EventContext context)
		{
			container.m_leftAttrList1.selectedIndex = -1;
			container.m_rightAttrList1.selectedIndex = -1;
			container.m_allMainAttrBtn.selected = true;
			RefreshMainAttr(0);
			
			InformRefreshEquipList();
		}

		/// <summary>
		/// Same flow as the additional-attribute refreshes, but with the main-attribute placeholder
		/// label when the table has no row.
		/// </summary>
		private void RefreshMainAttr(int mainAttrId)
		{
			container.m_equipType.selectedIndex = 0;
			container.m_mainAttrBtn.data = mainAttrId;
			container.m_mainAttrBtn.m_isPick.selectedIndex = mainAttrId == 0 ? 0 : 1;
			container.m_mainAttrBtn.icon = GetAttrIcon(mainAttrId);
			var attrData = TableManager.GetXQAttrData(mainAttrId);
			if (attrData != null)
			{
				container.m_mainAttrBtn.m_titlePick.text = attrData.name;
				switch (mainAttrId)
				{
					case 101:
					case 111:
					case 121:
						container.m_mainAttrBtn.m_titlePick.text += "（%）";
						break;
				}
			}
			else
			{
				container.m_mainAttrBtn.title = container.m_mainAttrBtn.m_titlePick.text = "主要属性";
			}
			container.m_mainAttrBtn.selected = mainAttrId != 0;
			CheckIsSelectAll();
		}
		
		/// <summary>
		/// Opens picker page 2 and highlights the item whose name matches the stored main attribute
		/// id.
		/// </summary>
		private void OnClickMainAttrBtn(EventContext context)
		{
			container.m_equipType.selectedIndex = 2;
			var mainAttr = Convert.ToInt32(container.m_mainAttrBtn.data);
			container.m_allMainAttrBtn.selected = mainAttr == 0;
			for (int i = 0; i < container.m_leftAttrList1.numChildren; i++)
			{
				var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_leftAttrList1.GetChildAt(i));
				SetAttrBtn(ui, mainAttr);
			}

			for (int i = 0; i < container.m_rightAttrList1.numChildren; i++)
			{
				var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_rightAttrList1.GetChildAt(i));
				SetAttrBtn(ui, mainAttr);
			}
		}

		/// <summary>
		/// An item is selected exactly when its numeric name equals the given id. A name that is
		/// not a number makes Convert.ToInt32 throw a FormatException.
		/// </summary>
		private void SetAttrBtn(ui.EquipSizer.UI_Btn01 ui, int mainAttrId)
		{
			var id = Convert.ToInt32(ui.name);
			ui.selected = id == mainAttrId;
		}

		/// <summary>
		/// The suit picker has three columns, so choosing "all" clears the selection in each of
		/// them.
		/// </summary>
		private void OnClickAllSuitBtn(EventContext context)
		{
			container.m_suitLeftList.selectedIndex = -1;
			container.m_suitCentreList.selectedIndex = -1;
			container.m_suitRightist.selectedIndex = -1;
			container.m_allSuitBtn.selected = true;
			RefreshSuit(0);
			
			InformRefreshEquipList();
		}

		/// <summary>
		/// Unlike the attribute handlers, the suit handlers do not set ui.selected themselves. The
		/// clicked item keeps the list's own selection.
		/// </summary>
		private void OnClickSuitRightBtn(EventContext context)
		{
			container.m_suitLeftList.selectedIndex = -1;
			container.m_suitCentreList.selectedIndex = -1;
			container.m_allSuitBtn.selected = false;
			var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_suitRightist.GetChildAt(container.m_suitRightist.selectedIndex));
			var id = Convert.ToInt32(ui.name);
			RefreshSuit(id);
			
			InformRefreshEquipList();
		}

		private void OnClickSuitCentreBtn(EventContext context)
		{
			container.m_allSuitBtn.selected = false;
			container.m_suitLeftList.selectedIndex = -1;
			container.m_suitRightist.selectedIndex = -1;
			var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_suitCentreList.GetChildAt(container.m_suitCentreList.selectedIndex));
			var id = Convert.ToInt32(ui.name);
			RefreshSuit(id);
			
			InformRefreshEquipList();
		}

		private void OnClickSuitLeftBtn(EventContext context)
		{
			container.m_allSuitBtn.selected = false;
			container.m_suitCentreList.selectedIndex = -1;
			container.m_suitRightist.selectedIndex = -1;
			var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_suitLeftList.GetChildAt(container.m_suitLeftList.selectedIndex));
			var id = Convert.ToInt32(ui.name);
			RefreshSuit(id);
			
			InformRefreshEquipList();
		}

		/// <summary>
		/// The icon is taken from GetEquipSuitUrl even for id 0. Suit titles get no percent suffix,
		/// and a missing table row falls back to the suit placeholder label.
		/// </summary>
		private void RefreshSuit(int suitId)
		{
			container.m_equipType.selectedIndex = 0;
			container.m_suitBtn.data = suitId;
			container.m_suitBtn.m_isPick.selectedIndex = suitId == 0 ? 0 : 1;
			container.m_suitBtn.icon = UICommonUtils.GetEquipSuitUrl(suitId);
			var suitData = TableManager.GetXQEquipSuitData(suitId);
			if (suitData != null)
			{
				container.m_suitBtn.m_titlePick.text = suitData.name;
			}
			else
			{
				container.m_suitBtn.title = container.m_suitBtn.m_titlePick.text = "套装";
			}
			container.m_suitBtn.selected = suitId != 0;
			CheckIsSelectAll();
		}
		
		/// <summary>
		/// Opens picker page 1. Each opening recomputes the per-suit equipment counts through
		/// SetSuitBtn for all three columns.
		/// </summary>
		private void OnClickSuitBtn(EventContext context)
		{
			container.m_equipType.selectedIndex = 1;
			var suitId = Convert.ToInt32(container.m_suitBtn.data);
			container.m_allSuitBtn.selected = suitId == 0;
			for (int i = 0; i < container.m_suitLeftList.numChildren; i++)
			{
				var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_suitLeftList.GetChildAt(i));
				SetSuitBtn(ui, suitId);
			}

			for (int i = 0; i < container.m_suitCentreList.numChildren; i++)
			{
				var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_suitCentreList.GetChildAt(i));
				SetSuitBtn(ui, suitId);
			}

			for (int i = 0; i < container.m_suitRightist.numChildren; i++)
			{
				var ui = FairyILRObject.Cast<ui.EquipSizer.UI_Btn01>(container.m_suitRightist.GetChildAt(i));
				SetSuitBtn(ui, suitId);
			}
		}

		/// <summary>
		/// Counts the pieces in sizerData.equipList that belong to this button's suit, so OnOpen
		/// must already have set sizerData. The button is highlighted when its id equals the chosen
		/// suit.
		/// </summary>
		private void SetSuitBtn(ui.EquipSizer.UI_Btn01 btn, int suitId)
		{
			var id = Convert.ToInt32(btn.name);
			var count = DB.NewEquipDB.GetEquipNumBySuit(sizerData.equipList, id);
			btn.m_suitNum.text = count.ToString();
			btn.selected = suitId == id;
		}

		/// <summary>
		/// A null parameter leaves the view's previous state untouched. Otherwise the filter and
		/// the saved preferences are restored.
		/// </summary>
		public override void OnOpen(object param)
		{
			if (param != null)
			{
				sizerData = (EquipSizerData)param;
				// Page 0 of m_isIntensify is used when the panel is opened from the bag, page 1
				// otherwise.
				container.m_isIntensify.selectedIndex = sizerData.isBagOpen ? 0 : 1;
				InitCondition();
				container.m_lookDetailsBtn.selected = LocalDB.GetInstance().GetInt("EquipIsShowDetails") == 1;
				container.m_concealWearBtn.selected = sizerData.isConcealWear;
				// The stored sort index goes straight into GetChildAt, so it must stay within the
				// sort list's child count. The child's inner m_btn holds the order flag, saved as
				// 1 or 0.
				var index = LocalDB.GetInstance().GetInt("EquipSortType");
				var isOrder = LocalDB.GetInstance().GetInt("EquipSortIsOrder") == 1;
				container.m_sortList.selectedIndex = index;
				FairyILRObject.Cast<ui.EquipSizer.UI_SortBtn2>(container.m_sortList.GetChildAt(index)).m_btn.selected = isOrder;
			}
		}

		/// <summary>
		/// Writes the ids into the slots' data first, so later reads and CheckIsSelectAll see the
		/// restored filter. The page index is not reset here.
		/// </summary>
		private void InitCondition()
		{
			container.m_suitBtn.data = sizerData.suitId;
			container.m_mainAttrBtn.data = sizerData.mainAttrId;
			container.m_addAttrBtn1.data = sizerData.addAttrId1;
			container.m_addAttrBtn2.data = sizerData.addAttrId2;
			// When all four ids are 0, the all button is highlighted and the slot icons are
			// blanked, and nothing else is set.
			if (sizerData.suitId == 0 && sizerData.mainAttrId == 0 && sizerData.addAttrId1 == 0 && sizerData.addAttrId2 == 0)
			{
				container.m_allBtn.selected = true;
				container.m_suitBtn.icon = "";
				container.m_mainAttrBtn.icon = "";
				container.m_addAttrBtn1.icon = "";
				container.m_addAttrBtn2.icon = "";
				return;
			}
			container.m_allBtn.selected = false;
			// A non-zero id with no table row leaves that slot's icon and title as they were.
			// Titles set here carry no （%） suffix; only the Refresh methods add it.
			if (sizerData.suitId != 0)
			{
				var suitData = TableManager.GetXQEquipSuitData(sizerData.suitId);
				if (suitData != null)
				{
					container.m_suitBtn.icon = UICommonUtils.GetEquipSuitUrl(sizerData.suitId);
					container.m_suitBtn.m_isPick.selectedIndex = 1;
					container.m_suitBtn.m_titlePick.text = suitData.name;
				}
			}
			else
			{
				container.m_suitBtn.m_isPick.selectedIndex = 0;
				container.m_suitBtn.icon = "";
			}

			if (sizerData.mainAttrId != 0)
			{
				var mainAttrData = TableManager.GetXQAttrData(sizerData.mainAttrId);
				if (mainAttrData != null)
				{
					container.m_mainAttrBtn.icon = GetAttrIcon(sizerData.mainAttrId);
					container.m_mainAttrBtn.m_isPick.selectedIndex = 1;
					container.m_mainAttrBtn.m_titlePick.text = mainAttrData.name;
				}
			}
			else
			{
				container.m_mainAttrBtn.m_isPick.selectedIndex = 0;
				container.m_mainAttrBtn.icon = "";
			}

			if (sizerData.addAttrId1 != 0)
			{
				var addAttr1Data = TableManager.GetXQAttrData(sizerData.addAttrId1);
				if (addAttr1Data != null)
				{
					container.m_addAttrBtn1.icon = GetAttrIcon(sizerData.addAttrId1);
					container.m_addAttrBtn1.m_isPick.selectedIndex = 1;
					container.m_addAttrBtn1.m_titlePick.text = addAttr1Data.name;
				}
			}
			else
			{
				container.m_addAttrBtn1.m_isPick.selectedIndex = 0;
				container.m_addAttrBtn1.icon = "";
			}

			if (sizerData.addAttrId2 != 0)
			{
				var addAttr2Data = TableManager.GetXQAttrData(sizerData.addAttrId2);
				if (addAttr2Data != null)
				{
					container.m_addAttrBtn2.icon = GetAttrIcon(sizerData.addAttrId2);
					container.m_addAttrBtn2.m_isPick.selectedIndex = 1;
					container.m_addAttrBtn2.m_titlePick.text = addAttr2Data.name;
				}
			}
			else
			{
				container.m_addAttrBtn2.m_isPick.selectedIndex = 0;
				container.m_addAttrBtn2.icon = "";
			}
		}

		/// <summary>
		/// The three percentage ids build their icon name from the table row's icon plus the suffix
		/// "bfb". For example, id 101 gives the row's icon name with "bfb" appended. Every other
		/// id, 0 included, is passed as a number.
		/// </summary>
		private string GetAttrIcon(int attrId)
		{
			switch (attrId)
			{
				case 101:
				case 111:
				case 121:
					return UICommonUtils.GetNewAttrIconUrlLight(TableManager.GetXQAttrData(attrId).icon + "bfb");
				default:
					return UICommonUtils.GetNewAttrIconUrlLight(attrId);
			}
		}

		/// <summary>
		/// Builds a new filter object rather than changing sizerData. Only isBagOpen is copied from
		/// the opened data, and the four ids are read back from the slot buttons.
		/// </summary>
		private void InformRefreshEquipList()
		{
			EquipSizerData data = new EquipSizerData(null, sizerData.isBagOpen);
			data.suitId = Convert.ToInt32(container.m_suitBtn.data);
			data.mainAttrId = Convert.ToInt32(container.m_mainAttrBtn.data);
			data.addAttrId1 = Convert.ToInt32(container.m_addAttrBtn1.data);
			data.addAttrId2 = Convert.ToInt32(container.m_addAttrBtn2.data);
			data.isConcealWear = container.m_concealWearBtn.selected;
			// The sort index, order flag and details flag are saved under the same keys OnOpen
			// reads, so the next opening restores them.
			LocalDB.GetInstance().SetInt("EquipSortType", container.m_sortList.selectedIndex);
			if (FairyILRObject.Cast<ui.EquipSizer.UI_SortBtn2>(container.m_sortList.GetChildAt(container.m_sortList.selectedIndex)).m_btn.selected)
				LocalDB.GetInstance().SetInt("EquipSortIsOrder", 1);
			else
				LocalDB.GetInstance().SetInt("EquipSortIsOrder", 0);
			if (container.m_lookDetailsBtn.selected)
			{
				LocalDB.GetInstance().SetInt("EquipIsShowDetails", 1);
			}
			else
			{
				LocalDB.GetInstance().SetInt("EquipIsShowDetails", 0);
			}
			// Sends the new filter so listeners can rebuild the equipment list.
			Mvc.Send(NC.Equip_Szier, data);
		}

		/// <summary>
		/// Closing always sends the current filter once more, so a choice made just before closing
		/// is still applied.
		/// </summary>
		public override void OnClose()
		{
			InformRefreshEquipList();
		}
	}
}
