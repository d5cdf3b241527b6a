/*
 * Shows a popup for using a box item and sends the open request to the server. OnOpen takes the
 * ItemModel, fills the detail texts, loads the box's awards from the tables, picks random or
 * pick-one mode from the item's effect code, and then binds the buttons. InitList must run before
 * InitBtns, because InitBtns reads the _isRandom flag that InitList sets. The award list, the
 * count map, the chosen item and the use count live in fields shared by the list renderer, the
 * click handlers and the quantity selector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using Script.game.constant;
using UnityEngine;
using game.ui.Common;
using UnityEngineInternal;

namespace game
{
    public class PropBoxView : FairyBaseView<game.ui.Bag.UI_PropBoxView,object, object>
    {
        public static readonly string Name = typeof (PropBoxView).FullName;
        private model.ItemModel _itemModel;
        private tab.ItemBoxBean _itemBoxConfig;

        private tab.ItemBean _itemConfig;
        private List<tab.ItemBean> _itemBoxConfigs;
        private Dictionary<int,int> _countDic;
        /// <summary>
        /// Item picked in pick-one mode; it is reset to null on each open, so UseItem asks for a
        /// choice again.
        /// </summary>
        private tab.ItemBean _selectItem;
        /// <summary>
        /// True for random boxes and false for pick-one boxes; InitList sets it, and the renderer
        /// and InitBtns read it.
        /// </summary>
        private bool _isRandom;

        private int _initNum=1; //初始使用数量
        public PropBoxView()
        {
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_3;
        }
        public override void Init()
        {
            InitContainer(ui.Bag.UI_PropBoxView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
        }
        public override void OnOpen(object param)
        {
            _itemModel = (model.ItemModel) param;
            _selectItem = null;
            InitDetail();
            InitData(_itemModel);
            InitList();
            InitBtns();
        }

        private void InitData(model.ItemModel itemModel)
        {
            _itemBoxConfigs = new List<tab.ItemBean>();
            _countDic =new Dictionary<int, int>();
            _itemConfig = itemModel.ItemConfig;
            _itemBoxConfig = TableManager.GetItemBoxData(_itemConfig.effect_param1);
            for (int i = 0; i < _itemBoxConfig.award.Count; i++)
            {
                var award = _itemBoxConfig.award[i];
                var itemData = TableManager.GetItemData(award.id);
                // If an award has no item row, a message is shown and the method stops, keeping
                // only the awards read so far and skipping the sort.
                if (itemData == null)
                {
                    Mvc.Open(MessagePopupView.Name,$"道具表无{award.id}数据。");
                    return;
                }
                _itemBoxConfigs.Add(itemData);
                // Dictionary.Add throws on a repeated key, so each item id may appear only once in
                // the box's awards.
                _countDic.Add(itemData.id, award.count);
            }
            _itemBoxConfigs.Sort(Script.game.constant.SortConst.ItemSort1);
        }

        private void InitDetail()
        {
            UICommonUtils.SetPropsIcon(container.m_Item, _itemModel.ItemConfig);
            container.m_titleText.text = ColorQualityUtils.GetStrByQuality(_itemModel.ItemConfig.quality,_itemModel.ItemConfig.name);
            container.m_desText.text = _itemModel.ItemConfig.desc;
            container.m_itemCountNumText.text = "拥有数量：" + _itemModel.serverData.itemAmount;
            container.m_countNumText.text = _initNum+"/"+_itemModel.serverData.itemAmount;
            container.m_PropTitleText.text = _itemModel.ItemConfig.name;
        }

        private void InitBtns()
        {
            if (_isRandom)
            {
                GameLog.WenDebug("随机");
                OnClick(container.m_usePropsBtn.onClick, UseRandomItem);
            }
            else
            {
                GameLog.WenDebug("自选");
                OnClick(container.m_usePropsBtn.onClick, UseItem);
            }
            OnClick(container.m_closeBtn.onClick, CloseView);
            // The count text and owned amount are passed so SetNumBtn can reset the count, or show
            // 0/0 when nothing is owned.
            SetNumBtn(container.m_minBtn,container.m_subTen,container.m_subBtn,container.m_addBtn,container.m_addTenBtn,container.m_maxBtn,
                container.m_countNumText,_itemModel.serverData.itemAmount);
        }
        

        private void InitList()
        {
            // Effect codes 1, 6, 8 and 10 make a random box with no selection, and 3, 7, 9 and 11
            // make a pick-one box with single selection. Any other code leaves the selection mode
            // and flag as they were.
            if (_itemModel.ItemConfig.effect == 1 || _itemModel.ItemConfig.effect == 6 || _itemModel.ItemConfig.effect == 8||_itemModel.ItemConfig.effect == 10)
            {
                container.m_itemBoxList.selectionMode = ListSelectionMode.None;
                _isRandom = true;
            }
            else if(_itemModel.ItemConfig.effect == 3 || _itemModel.ItemConfig.effect == 7 || _itemModel.ItemConfig.effect == 9||_itemModel.ItemConfig.effect == 11)
            {
                container.m_itemBoxList.selectionMode = ListSelectionMode.Single;
                _isRandom = false;
            }
            container.m_itemBoxList.itemRenderer =BoxItemRender;
            container.m_itemBoxList.numItems = _itemBoxConfigs.Count;
        }
        private void BoxItemRender(int index, GObject item)
        {
            var itemData = _itemBoxConfigs[index];
            var itemBoxItem = FairyILRObject.Cast<UI_BagBoxItem>(item);
            var propsItem = itemBoxItem.m_bagBoxItem;
            // The count shown comes from _countDic, so every id in _itemBoxConfigs needs an entry
            // there, which InitData adds alongside it.
            UICommonUtils.SetAwardItem(propsItem,itemData.id,_countDic[itemData.id]);
            if (itemData.type == 3)
            {
                var equipData = TableManager.GetEquipData(itemData.id);
                // An equipment award in slot 7 gets wing quality styling and also raises a
                // configuration error message.
                if (equipData.pos == 7)
                {
                    UICommonUtils.SetWingAwardItemQuality(propsItem,itemData.quality);
                    Mvc.Open(MessagePopupView.Name,"配置错误,配置了翅膀。");
                }
            }
            // Only pick-one boxes store the ItemBean on both the inner icon and the outer cell, so
            // a click on either reaches SelectItem with the same item.
            if (!_isRandom)
            {
                propsItem.data = itemData;
                propsItem.onClick.Add(SelectItem);
                itemBoxItem.data = itemData;
                itemBoxItem.onClick.Add(SelectItem);
            }
            itemBoxItem.m_propName.text = itemData.name2;
            itemBoxItem.m_selectBg.visible = !_isRandom;
        }
        #region Btn
        private void SelectItem(EventContext context)
        {
            // The sender's data is the ItemBean set in BoxItemRender, and the last clicked cell
            // wins.
            var itemData = (tab.ItemBean) ((GObject)context.sender).data;
            _selectItem = itemData;
            GameLog.WenDebug("当前选择："+_selectItem.name);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        private void UseRandomItem(EventContext context)
        {
            GameLog.WenDebug("type："+_itemConfig.effect);
            // The effect checks are separate ifs, and an effect matching none of them sends
            // nothing but still closes the view.
            if (_itemConfig.effect == 1)
            {
                GameLog.WenDebug("英雄随机箱子");
                SocketRequests.EmployHeroRandomBox(_itemModel.serverData.itemId, _initNum);
            }

            if (_itemConfig.effect == 6||_itemConfig.effect == 10)
            {
                GameLog.WenDebug("道具随机箱子");
                // The third argument is 0 here, where UseItem passes the chosen item's id.
                SocketRequests.OpenBox(_initNum, _itemModel.serverData.itemId, 0);
            }

            if (_itemConfig.effect == 8)
            {
                GameLog.WenDebug("装备随机箱子");

                // Effect 8 first checks whether the equipment bag is full here. If the bag has room
                // it sends the open request and then closes.
                if (DB.NewEquipDB.IsFullEquipBag())
                {
                    Mvc.Open(MessagePopupView.Name, "背包已满。");
                    return;
                }
                SocketRequests.OpenBox(_initNum, _itemModel.serverData.itemId, 0);
            }
            Close();
        }

        private void UseItem(EventContext context)
        {
            GameLog.WenDebug("使用自选包");
            GameLog.WenDebug("包类型："+_itemConfig.type);
            GameLog.WenDebug("包使用类型："+_itemConfig.effect);
            // For effect 9 the full-bag check runs before the selection check, so a full bag is
            // reported even when nothing is chosen.
            if (_itemConfig.effect == 9&& DB.NewEquipDB.IsFullEquipBag())
            {
                Mvc.Open(MessagePopupView.Name, "背包装备已满。");
                return;
            }

            if (_selectItem!=null)
            {
                // Effect 3 goes through the hero-choice request, and effects 7, 9 and 11 go through
                // OpenBox with the chosen item id.
                if (_itemConfig.effect == 3)
                {
                    SocketRequests.EmployHeroChoiceBox(_itemModel.serverData.itemId,_selectItem.id,_initNum);
                    
                }else if (_itemConfig.effect == 11||_itemConfig.effect == 7||_itemConfig.effect == 9 )
                {
                    SocketRequests.OpenBox(_initNum,_itemModel.serverData.itemId,_selectItem.id);
                }
                // The view closes once an item is chosen, even for an effect code that matches
                // neither branch and so sends no request.
                Close();
            }
            else
            {
                Mvc.Open(MessagePopupView.Name,"请做出选择。");
            }
        }

        #region 数量选择器
        public void SetNumBtn(GButton MinBtn,GButton SubTenBtn,GButton SubBtn,GButton AddBtn,GButton AddTenBtn,GButton MaxBtn,GTextField text,int amount)
	    	{
	    		// With at least one item owned, the count resets to 1 and all six buttons are
	    		// bound. Otherwise the text shows 0/0, the buttons stay unbound and the count is
	    		// left unchanged.
	    		if(amount >= 1)
	    		{
	    			_initNum = 1;
	    			OnClick(MinBtn.onClick, SetMin);
				    OnClick(SubBtn.onClick, SetSub);
				    OnClick(SubTenBtn.onClick, SetSubTen);
				    OnClick(AddBtn.onClick,SetAdd);
				    OnClick(AddTenBtn.onClick, SetAddTen);
				    OnClick(MaxBtn.onClick, SetMax);
	    		}
	    		else
	    		{
	    			text.text = "0/0";
	    		}
	    	}

	    	/// <summary>
	    	/// Max uses the owned amount from serverData as read at click time.
	    	/// </summary>
	    	void SetMax(EventContext context)
	    	{
	    	    var value = _itemModel.serverData.itemAmount;
	    		_initNum = value;
	    		SetText();
	    	}
	    	void SetAddTen(EventContext context)
	    	{
	    		var value = _itemModel.serverData.itemAmount;
	    		// Example: owning 15 with a count of 8, 8 + 10 = 18 exceeds 15, so the count
	    		// becomes 15.
	    		if(_initNum + 10 <= value)
	    		{
	    			_initNum += 10;
	    		}
	    		else
	    		{
	    			_initNum = value;
	    		}
	    		SetText();
	    	}
	    	void SetAdd(EventContext context)
	    	{
	            var value = _itemModel.serverData.itemAmount;
	    		if(_initNum + 1 <= value)
	    		{
	    			_initNum += 1;
	    		}
	    		else
	    		{
	    			_initNum = value;
	    		}
	    		SetText();
	    	}
	    	void SetSubTen(EventContext context)
	    	{
	    		// Example: from a count of 8, 8 - 10 = -2 is below 1, so the count becomes 1, and
	    		// the count never drops under 1.
	    		if(_initNum - 10 >= 1)
	    		{
	    			_initNum -= 10;
	    		}
	    		else
	    		{
	    			_initNum = 1;
	    		}
	    		SetText();
	    	}
	    	void SetSub(EventContext context)
	    	{
	    		if(_initNum - 1 >= 1)
	    		{
	    			_initNum -= 1;
	    		}
	    		else
	    		{
	    			_initNum = 1;
	    		}
	    		SetText();
	    	}
	    	void SetMin(EventContext context)
	    	{
	    		_initNum = 1;
	    		SetText();
	    	}
	    	/// <summary>
	    	/// Writes the count over the owned amount, such as 3/15, to the container's count text
	    	/// rather than to the text field passed to SetNumBtn.
	    	/// </summary>
	    	void SetText()
	    	{
	    		container.m_countNumText.text = $"{_initNum}/{_itemModel.serverData.itemAmount}";
	    	}
	    	#endregion
        #endregion
    }
}
